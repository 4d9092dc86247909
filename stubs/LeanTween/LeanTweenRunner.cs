// Replacement for LeanTween's hidden script: advances the scene's tweens each frame by Time.deltaTime.
using System.Collections.Generic;
using UnityEngine;

public class LeanTweenRunner : MonoBehaviour
{
	internal readonly List<LTDescr> tweens = new List<LTDescr>();

	public virtual void Update()
	{
		foreach (LTDescr tween in tweens.ToArray())
			if (tween.Advance(Time.deltaTime))
				tweens.Remove(tween);
	}
}
