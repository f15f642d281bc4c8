// Stand-in for GoKit (tweens): a tween of float properties of one target.
using System;

public class AbstractTween
{
}

public class Tween : AbstractTween
{
	internal object target;
	float duration;
	TweenConfig config;
	float elapsed;
	float[] starts, ends;

	internal Tween(object target, float duration, TweenConfig config)
	{
		this.target = target;
		this.duration = duration;
		this.config = config;
	}

	// Stops the tween where it is; onComplete does not run.
	public void destroy()
	{
		Go.tweens.Remove(this);
	}

	internal void update(float dt)
	{
		elapsed += dt;
		if (elapsed < config.delay)
		{
			return;
		}
		if (starts == null)
		{
			starts = new float[config.props.Count];
			ends = new float[config.props.Count];
			for (int i = 0; i < starts.Length; i++)
			{
				TweenConfig.FloatProp p = config.props[i];
				starts[i] = p.Read(target);
				ends[i] = p.isRelative ? starts[i] + p.value : p.value;
			}
		}
		float t = duration > 0f ? Math.Min(1f, (elapsed - config.delay) / duration) : 1f;
		float eased = t < 1f ? Easing.Apply(config.easeType, t) : 1f;
		for (int i = 0; i < starts.Length; i++)
		{
			config.props[i].Write(target, starts[i] + (ends[i] - starts[i]) * eased);
		}
		if (t >= 1f)
		{
			config.completeAction?.Invoke(this);
			Go.tweens.Remove(this);
		}
	}
}
