// The start: does the engine's part. It registers the scenes, loads build index 0 or the scene named on the
// command line, and runs frames at 60 a second on a 1280 x 720 screen as commands on standard input ask.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Host.SetScreen(1280, 720);
		Scenes.Register();
		if (args.Length > 0)
			Host.Load(args[0]);
		else
			Host.Load(0);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			try
			{
				if (!Command(words))
					break;
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("? " + line + "  (commands: run SECONDS, click X Y, touch ID X Y, release ID, tilt X Y Z, key NAME, gui, objects, quit)");
			}
		}
	}

	// Runs one command; false when the player should end.
	private static bool Command(string[] words)
	{
		switch (words[0])
		{
			case "run":
				Host.Run(Number(words[1]));
				break;
			case "click":
				Host.Click(Number(words[1]), Number(words[2]));
				Host.Frame();
				break;
			case "touch":
				Host.Touch(int.Parse(words[1]), Number(words[2]), Number(words[3]));
				Host.Frame();
				break;
			case "release":
				Host.Release(int.Parse(words[1]));
				Host.Frame();
				break;
			case "tilt":
				Host.Tilt(new Vector3(Number(words[1]), Number(words[2]), Number(words[3])));
				break;
			case "key":
				Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
				Host.Frame();
				break;
			case "gui":
				foreach (GuiCall call in Host.Gui)
					Console.WriteLine(call);
				break;
			case "objects":
				foreach (GameObject gameObject in Host.Objects())
					Console.WriteLine(gameObject.name + " [" + gameObject.tag + "] " + gameObject.transform.position);
				break;
			case "quit":
				return false;
			default:
				throw new FormatException();
		}
		return true;
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
