// Part of the engine stand-in: the host's side. It registers the scenes, loads them, sets the screen and the
// input, runs frames and reads back each frame's GUI record.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameStep = 1f / 60f;

		private static readonly List<string> sceneNames = new List<string>();
		private static readonly List<Action> builders = new List<Action>();
		internal static int pendingLevel = -1;

		public static bool quit;
		public static readonly List<string> errors = new List<string>();

		public static List<GuiCall> Gui
		{
			get { return GUI.calls; }
		}

		public static void RegisterScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders.Add(build);
		}

		internal static int IndexOf(string name)
		{
			return sceneNames.IndexOf(name);
		}

		public static void Load(string name)
		{
			Load(IndexOf(name));
		}

		// Replaces the running scene with a new one built by the scene's builder, then wakes its active objects.
		public static void Load(int index)
		{
			pendingLevel = -1;
			foreach (GameObject gameObject in Scene.current.objects.ToArray())
				gameObject.DestroyNow();
			Scene scene = new Scene { index = index, name = sceneNames[index], loading = true };
			Scene.current = scene;
			builders[index]();
			scene.loading = false;
			foreach (GameObject gameObject in scene.objects.ToArray())
				if (gameObject.Live)
					foreach (Component component in gameObject.components.ToArray())
						scene.Awake(component);
			Console.WriteLine("Loaded scene " + index + " " + scene.name);
		}

		// Keeps an object out of the scene, to be copied by Instantiate.
		public static GameObject Prefab(GameObject gameObject)
		{
			gameObject.MarkPrefab();
			return gameObject;
		}

		public static List<GameObject> Objects()
		{
			return Scene.current.LiveObjects();
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		// Screen pixels from the top left, as a person points at the screen.
		public static void Click(float x, float y)
		{
			GUI.click = new Vector2(x, y);
			Input.clicked = true;
			Input.mousePosition = new Vector3(x, Screen.height - y, 0f);
		}

		public static void Touch(int fingerId, float x, float y)
		{
			int index = Input.touchList.FindIndex(t => t.fingerId == fingerId);
			Touch touch = new Touch { fingerId = fingerId, position = new Vector2(x, Screen.height - y), phase = index < 0 ? TouchPhase.Began : TouchPhase.Moved };
			if (index < 0)
				Input.touchList.Add(touch);
			else
				Input.touchList[index] = touch;
			Input.mousePosition = Input.touchList[0].position;
		}

		public static void Release(int fingerId)
		{
			int index = Input.touchList.FindIndex(t => t.fingerId == fingerId);
			if (index >= 0)
				Input.touchList[index] = new Touch { fingerId = fingerId, position = Input.touchList[index].position, phase = TouchPhase.Ended };
		}

		// The finger's touch is gone without an Ended phase, as when the device loses it.
		public static void Drop(int fingerId)
		{
			Input.touchList.RemoveAll(t => t.fingerId == fingerId);
		}

		public static void Tilt(Vector3 acceleration)
		{
			Input.acceleration = acceleration;
		}

		public static void Key(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		public static void Frame()
		{
			Scene.current.Frame(FrameStep);
			Input.keysDown.Clear();
			Input.clicked = false;
			Input.touchList.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < Input.touchList.Count; i++)
				Input.touchList[i] = new Touch { fingerId = Input.touchList[i].fingerId, position = Input.touchList[i].position, phase = TouchPhase.Stationary };
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		public static void Run(float seconds)
		{
			for (int frames = (int)Math.Round(seconds / FrameStep); frames > 0 && !quit; frames--)
				Frame();
		}

		internal static void Report(Exception exception)
		{
			Console.Error.WriteLine(exception);
			errors.Add(exception.GetType().Name + ": " + exception.Message);
		}
	}
}
