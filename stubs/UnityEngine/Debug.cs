// Stand-in for the game engine's Debug: the log goes to standard error, as the engine keeps it off the screen.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
