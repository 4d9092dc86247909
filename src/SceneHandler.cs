/*
 * Part of each mission scene: keeps the loaded level's name, so that a restart can load it again.
 */
using System;
using UnityEngine;

[Serializable]
public class SceneHandler : MonoBehaviour
{
	[NonSerialized]
	public static string levelname;

	public virtual void Awake()
	{
		levelname = Application.loadedLevelName;
	}
}
