// Stand-in for the game engine's Input: touches, mouse, keys and tilt as the host sets them for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly List<Touch> touchList = new List<Touch>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static bool clicked;

		public static Vector3 mousePosition { get; internal set; }

		public static Vector3 acceleration { get; internal set; }

		public static Touch[] touches
		{
			get { return touchList.ToArray(); }
		}

		public static int touchCount
		{
			get { return touchList.Count; }
		}

		// The first finger counts as the left button, as the engine does on a touch screen.
		public static bool GetMouseButton(int button)
		{
			return button == 0 && (clicked || touchList.Count > 0);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			return 0f;
		}
	}
}
