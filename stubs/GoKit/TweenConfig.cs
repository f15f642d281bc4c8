// Stand-in for GoKit (tweens): what a tween changes, how, after what delay, and what runs at its end.
using System;
using System.Collections.Generic;
using System.Reflection;

public class TweenConfig
{
	internal List<FloatProp> props = new List<FloatProp>();
	internal EaseType easeType = EaseType.Linear;
	internal Action<AbstractTween> completeAction;
	internal float delay;

	public TweenConfig floatProp(string propName, float endValue, bool isRelative = false)
	{
		props.Add(new FloatProp { name = propName, value = endValue, isRelative = isRelative });
		return this;
	}

	public TweenConfig setEaseType(EaseType e)
	{
		easeType = e;
		return this;
	}

	public TweenConfig onComplete(Action<AbstractTween> a)
	{
		completeAction = a;
		return this;
	}

	public TweenConfig setDelay(float seconds)
	{
		delay = seconds;
		return this;
	}

	// A float property or field of the target, read and written by reflection.
	internal class FloatProp
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public string name;
		public float value;
		public bool isRelative;

		public float Read(object target)
		{
			PropertyInfo p = target.GetType().GetProperty(name, Flags);
			return Convert.ToSingle(p != null ? p.GetValue(target) : target.GetType().GetField(name, Flags).GetValue(target));
		}

		public void Write(object target, float v)
		{
			PropertyInfo p = target.GetType().GetProperty(name, Flags);
			if (p != null)
			{
				p.SetValue(target, v);
			}
			else
			{
				target.GetType().GetField(name, Flags).SetValue(target, v);
			}
		}
	}
}
