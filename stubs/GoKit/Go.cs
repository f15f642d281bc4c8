// Stand-in for GoKit (tweens): the list of running tweens, stepped once a frame by the player.
using System.Collections.Generic;

public static class Go
{
	internal static List<Tween> tweens = new List<Tween>();

	public static Tween to(object target, float duration, TweenConfig config)
	{
		Tween tween = new Tween(target, duration, config);
		tweens.Add(tween);
		return tween;
	}

	public static void killAllTweensWithTarget(object target)
	{
		foreach (Tween tween in tweens.ToArray())
		{
			if (tween.target == target)
			{
				tween.destroy();
			}
		}
	}

	// A copy is walked, so tweens made or destroyed in an onComplete do not upset the loop.
	internal static void update(float dt)
	{
		foreach (Tween tween in tweens.ToArray())
		{
			if (tweens.Contains(tween))
			{
				tween.update(dt);
			}
		}
	}
}
