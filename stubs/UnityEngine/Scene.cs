// Part of the engine stand-in: the loaded scene, its objects and the engine's frame, run in the engine's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal class Scene
	{
		public static Scene current = new Scene();

		public readonly List<GameObject> objects = new List<GameObject>();
		public readonly List<Object> destroyQueue = new List<Object>();
		public readonly List<Invocation> invokes = new List<Invocation>();
		public readonly List<Routine> routines = new List<Routine>();
		public readonly Dictionary<long, Collider[]> contacts = new Dictionary<long, Collider[]>();
		public bool loading;
		public int index = -1;
		public string name = "";
		private float fixedTime;

		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public List<GameObject> LiveObjects()
		{
			return objects.FindAll(o => o.Live);
		}

		public List<T> Live<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject gameObject in LiveObjects())
				foreach (Component component in gameObject.components)
					if (component is T typed && !component.destroyed)
						found.Add(typed);
			return found;
		}

		public void AwakeTree(GameObject gameObject)
		{
			if (loading || !gameObject.Live)
				return;
			foreach (Component component in gameObject.components.ToArray())
				Awake(component);
			foreach (Transform child in gameObject.transform.children.ToArray())
				AwakeTree(child.gameObject);
		}

		public void Awake(Component component)
		{
			if (component.awoken || !component.gameObject.Live)
				return;
			component.awoken = true;
			Send(component, "Awake");
		}

		public void Frame(float step)
		{
			Time.time += step * Time.timeScale;
			StartAll();
			fixedTime += step * Time.timeScale;
			while (fixedTime >= Time.fixedDeltaTime)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				SendAll("FixedUpdate");
				Physics.Step(this, Time.fixedDeltaTime);
			}
			Time.deltaTime = step * Time.timeScale;
			StartAll();
			SendAll("Update");
			SendAll("LateUpdate");
			foreach (Invocation invocation in invokes.ToArray())
				if (invocation.due <= Time.time)
				{
					invokes.Remove(invocation);
					if (invocation.script)
						Send(invocation.script, invocation.method);
				}
			// Coroutines resume here after LateUpdate and the due Invoke calls, whereas Unity
			// resumes them between Update and LateUpdate.
			foreach (Routine routine in routines.ToArray())
				if (routine.resume <= Time.time)
					Step(routine);
			GUI.BeginFrame();
			// OnGUI runs once a frame here, whereas Unity calls it once per GUI event, at least
			// twice a frame.
			SendAll("OnGUI");
			SendAll("OnDrawGizmos");
			GUI.EndFrame();
			DestroyQueued();
		}

		public void Step(Routine routine)
		{
			if (!routine.script || !routine.script.gameObject.activeInHierarchy)
			{
				routines.Remove(routine);
				return;
			}
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Host.Report(e);
				more = false;
			}
			if (!more)
				routines.Remove(routine);
			else
				routine.resume = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time;
		}

		public void DestroyQueued()
		{
			while (destroyQueue.Count > 0)
			{
				Object obj = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (obj is Component component && !(obj is Transform))
					component.gameObject.components.Remove(component);
				// Destroying a Transform destroys its whole object here, whereas Unity refuses
				// with an error.
				if (obj is Transform transform)
					obj = transform.gameObject;
				obj.DestroyNow();
			}
		}

		private void StartAll()
		{
			foreach (MonoBehaviour script in Live<MonoBehaviour>())
				if (!script.started && script.awoken && !script.destroyed && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					Send(script, "Start");
				}
		}

		private void SendAll(string message)
		{
			foreach (MonoBehaviour script in Live<MonoBehaviour>())
				if (script.started && !script.destroyed && script.enabled && script.gameObject.activeInHierarchy)
					Send(script, message);
		}

		public static void Send(Component component, string message, params object[] args)
		{
			MethodInfo method = Find(component.GetType(), message);
			if (method == null || method.GetParameters().Length != args.Length)
				return;
			try
			{
				object result = method.Invoke(component, args);
				if (result is IEnumerator routine && component is MonoBehaviour script)
					script.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Host.Report(e.InnerException);
			}
		}

		private static MethodInfo Find(Type type, string message)
		{
			string key = type.FullName + ":" + message;
			if (methods.TryGetValue(key, out MethodInfo method))
				return method;
			for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == message)
					{
						method = candidate;
						break;
					}
			methods[key] = method;
			return method;
		}
	}
}
