/*
 * Calls a callback once, a number of seconds later, from a script of the running scene; the wait
 * ends with the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class WaitThenExecute : MonoBehaviour
{
	private float Delay;
	private Action<object> Callback;

	public static void wait(float seconds, Action<object> callback)
	{
		WaitThenExecute script = new GameObject("WaitThenExecute").AddComponent<WaitThenExecute>();
		script.Delay = seconds;
		script.Callback = callback;
	}

	public virtual void Update()
	{
		Delay -= Time.deltaTime;
		if (Delay <= 0)
		{
			Destroy(gameObject);
			Callback(this);
		}
	}
}
