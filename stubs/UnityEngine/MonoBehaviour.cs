// Stand-in for the game engine's MonoBehaviour: a script whose messages the scene calls by name.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public MonoBehaviour()
		{
			// The engine's serializer always fills a script's public GUIStyle fields.
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(this) == null)
					field.SetValue(this, new GUIStyle());
		}

		public void Invoke(string methodName, float time)
		{
			Scene.current.invokes.Add(new Invocation { script = this, method = methodName, due = Time.time + time });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Routine running = new Routine { script = this, body = routine };
			Scene.current.routines.Add(running);
			Scene.current.Step(running);
			return new Coroutine();
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
