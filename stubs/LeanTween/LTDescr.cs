// Replacement for LeanTween's LTDescr: one running tween of an LTRect's place or alpha.
using System;
using UnityEngine;

public class LTDescr
{
	internal LTRect target;
	internal bool moves;
	internal Vector2 from;
	internal Vector2 to;
	internal float time;
	internal float passed;
	internal LeanTweenType ease;
	internal Action onComplete;

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	// Moves the tween on by a step; true once it has finished.
	internal bool Advance(float step)
	{
		passed += step;
		float t = time <= 0f ? 1f : Mathf.Clamp01(passed / time);
		float eased = ease == LeanTweenType.easeOutQuad ? t * (2f - t) : ease == LeanTweenType.easeInCirc ? 1f - Mathf.Sqrt(1f - t * t) : t;
		Vector2 value = from + (to - from) * eased;
		if (moves)
		{
			target.x = value.x;
			target.y = value.y;
		}
		else
			target.alpha = value.x;
		if (t < 1f)
			return false;
		if (onComplete != null)
			onComplete();
		return true;
	}
}
