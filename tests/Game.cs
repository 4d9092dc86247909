// Test helpers: starts a scene of the player's as the player does, with the game's and the engine's
// statics put back, runs frames, reads the GUI record and presses what it shows.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	private static bool registered;

	// What the game printed (scene loads, ads, shares, addresses) since the scene was started.
	public static StringWriter Output = new StringWriter();

	public static void Start(string scene, string aircraft = AppLevelData.GUNSHIP_HELI_KEY)
	{
		if (!registered)
		{
			registered = true;
			Host.SetScreen(1280, 720);
			Scenes.Register();
		}
		Output = new StringWriter();
		Console.SetOut(Output);
		Console.SetError(TextWriter.Null);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.pause = false;
		Host.quit = false;
		Host.errors.Clear();
		Host.Tilt(Vector3.zero);
		ad.showInterstitialOnce = true;
		AppLevelData.PlayerHelicopter = aircraft;
		HelicopterAnim.showTitle = false;
		ResetVariable.Instance.LoadLevel(scene, false);
		Host.Load(scene);
	}

	public static void Run(float seconds)
	{
		Host.Run(seconds);
		Assert.Empty(Host.errors);
	}

	public static T Script<T>(string objectName) where T : Component
	{
		return GameObject.Find(objectName).GetComponent<T>();
	}

	public static GameObject Player()
	{
		return GameObject.FindGameObjectWithTag("Player");
	}

	// The last frame's GUI calls of a kind whose text or texture is the one given.
	public static GuiCall[] Drawn(string kind, string textOrTexture)
	{
		return Host.Gui.Where(c => c.kind == kind && (c.text == textOrTexture || c.texture == textOrTexture)).ToArray();
	}

	public static bool Shows(string textOrTexture)
	{
		return Host.Gui.Any(c => c.text == textOrTexture || c.texture == textOrTexture);
	}

	// Clicks the middle of the first button showing this text or texture, as a person would.
	public static void Press(string textOrTexture)
	{
		GuiCall button = Drawn("Button", textOrTexture).First();
		Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
	}

	public static void Click(float x, float y)
	{
		Host.Click(x, y);
		Host.Frame();
		Assert.Empty(Host.errors);
	}

	// A body of the given name thrown at a point, as a projectile of that name would arrive.
	public static GameObject Throw(string name, Vector3 from, Vector3 at)
	{
		GameObject body = Build.Ball(name, from, 0.3f);
		Build.Body(body, 1, false, false).velocity = (at - from).normalized * 50;
		return body;
	}
}
