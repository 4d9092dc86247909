/*
 * Deactivates this object on wake unless its name equals AppLevelData.PlayerHelicopter.
 */
using System;
using UnityEngine;

[Serializable]
public class F16_Store_Script : MonoBehaviour {
	public void Awake() {
		// The name match is exact and case-sensitive.
		if (AppLevelData.PlayerHelicopter != gameObject.name)
			gameObject.SetActive(false);
	}
}
