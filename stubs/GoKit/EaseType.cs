// Stand-in for GoKit (tweens): the ease types the game uses and Penner's easing formulas for them.
using System;

public enum EaseType { Linear, QuadOut, CubicOut, CircInOut, BackIn, BackOut, BounceIn, BounceOut }

static class Easing
{
	const float Back = 1.70158f;

	// t runs 0..1; the result is the share of the way from the start value to the end value.
	public static float Apply(EaseType e, float t)
	{
		switch (e)
		{
			case EaseType.QuadOut: return -t * (t - 2f);
			case EaseType.CubicOut: t -= 1f; return t * t * t + 1f;
			case EaseType.CircInOut:
				t *= 2f;
				if (t < 1f)
				{
					return -0.5f * (MathF.Sqrt(1f - t * t) - 1f);
				}
				t -= 2f;
				return 0.5f * (MathF.Sqrt(1f - t * t) + 1f);
			case EaseType.BackIn: return t * t * ((Back + 1f) * t - Back);
			case EaseType.BackOut: t -= 1f; return t * t * ((Back + 1f) * t + Back) + 1f;
			case EaseType.BounceIn: return 1f - BounceOut(1f - t);
			case EaseType.BounceOut: return BounceOut(t);
			default: return t;
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1f / 2.75f)
		{
			return 7.5625f * t * t;
		}
		if (t < 2f / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
