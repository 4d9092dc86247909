// Stand-in for the game engine's Application: level loads from the scenes the host registered, quitting and opening addresses.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel
		{
			get { return Scene.current.index; }
		}

		public static string loadedLevelName
		{
			get { return Scene.current.name; }
		}

		public static void LoadLevel(string name)
		{
			Host.pendingLevel = Host.IndexOf(name);
		}

		public static void LoadLevel(int index)
		{
			Host.pendingLevel = index;
		}

		public static void Quit()
		{
			Host.quit = true;
			Console.WriteLine("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}
}
