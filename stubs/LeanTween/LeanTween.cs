// Replacement for LeanTween: starts tweens of an LTRect's place and alpha, run each frame by a hidden script of the scene.
using UnityEngine;

public static class LeanTween
{
	private static LeanTweenRunner runner;

	public static LTDescr move(LTRect ltRect, Vector2 to, float time)
	{
		return Add(new LTDescr { target = ltRect, moves = true, from = new Vector2(ltRect.x, ltRect.y), to = to, time = time });
	}

	public static LTDescr alpha(LTRect ltRect, float to, float time)
	{
		return Add(new LTDescr { target = ltRect, from = new Vector2(ltRect.alpha, 0f), to = new Vector2(to, 0f), time = time });
	}

	private static LTDescr Add(LTDescr tween)
	{
		if (runner == null)
			runner = new GameObject("~LeanTween").AddComponent<LeanTweenRunner>();
		runner.tweens.Add(tween);
		return tween;
	}
}
