// Tests of the menus and the intro: the main menus with their carousel, store and exit dialog, the mission
// selects, and the intro flight, each run through the game's scripts as the player's scenes join them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Texture names through which Game.Drawn and Game.Press find the menus' buttons, including the
	/// store's lock button, in the last frame's GUI record.
	/// </summary>
	private const string Next = "MainMenu/Next_off";
	private const string Prev = "MainMenu/Prev_off";
	private const string Store = "MainMenu/store_off";
	private const string Back = "SelectionMenu/back_off";
	private const string Lock = "StoreMenu/Locklarge";
	/// <summary>
	/// The two shaders the other main menu's red lights switch between; Transparent is their shader
	/// before the first frame.
	/// </summary>
	private const string Particles = "Mobile/Particles/VertexLit Blended";
	private const string Transparent = "Transparent/Diffuse";

	// The store's weapon icons for each rank, 1 to 5.
	private static readonly string[][] IconsByRank =
	{
		null,
		new[] { "BigGun_Icons", "Gun_Icon" },
		new[] { "DropBombs_icon", "BigGun_Icons", "Gun_Icon" },
		new[] { "Missils_icon", "DropBombs_icon", "BigGun_Icons", "Gun_Icon" },
		new[] { "Missils_icon", "Big_Missile_Icon", "DropBombs_icon", "BigGun_Icons", "Gun_Icon" },
		new[] { "Missils_icon", "Big_Missile_Icon", "DropBombs_icon", "BigGun_Icons", "Gun_Icon" },
	};

	[Fact]
	public void FirstLaunchSetsDefaultsShowsTotalsSlidesButtonsInAndShowsTheInterstitialOnce()
	{
		// Game.Start deletes every saved preference, so this run is a first launch.
		Game.Start("MainMenu");
		Frame();
		// On the first frame the play button starts at or below the 720-pixel bottom edge, off
		// screen, and it slides up during the next 1.2 seconds.
		Assert.True(Game.Drawn("Button", "MainMenu/play_off").Single().rect.y >= 720);
		Game.Run(1.2f);
		Assert.Equal(468, Game.Drawn("Button", "MainMenu/play_off").Single().rect.y, 1); // 0.65 of 720
		string[] keys = { "Gunship", "BlackHawk", "Mi24", "Tiger", "F16", "FirstStart", "TotalDoller", "TotalCoins" };
		// GetInt with a default of -1 tells a missing key from a stored 0: the first launch is
		// expected to store 1 for Gunship and FirstStart and 0 for every other key.
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 1, 0, 0 }, keys.Select(key => PlayerPrefs.GetInt(key, -1)));
		// These totals are set after startup, yet they must show on the very next frame, so the
		// menu has to read them again while it draws.
		PlayerPrefs.SetInt("TotalDoller", 7);
		PlayerPrefs.SetInt("TotalCoins", 3);
		Frame();
		Assert.True(Game.Shows("Total Dollers $7"));
		Assert.True(Game.Shows("Total Coins: 3"));
		Assert.False(AdsManager.SharedObject().bannerShown);

		// Play, then Back, visits the mission select and returns to the main menu; over the two
		// main menu visits the output must show two banner hides but only one interstitial.
		Game.Press("MainMenu/play_off");
		Frame();
		Game.Press(Back);
		Game.Run(0.5f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(2, Printed("Ads: banner hidden"));
		Assert.Equal(1, Printed("Ads: interstitial shown"));
	}

	[Fact]
	public void MenuButtonsShareOpenTheStorePageToggleSoundAndPlay()
	{
		StartMenu();
		// Share and more only print, so each check looks in the output for the prefix the press
		// wrote.
		Tap("MainMenu/share_off");
		Assert.Contains("Share: ", Game.Output.ToString());
		Tap("MainMenu/more_off");
		Assert.Contains("OpenURL https://", Game.Output.ToString());
		// The sound button pauses the audio listener and is then drawn with the sound_on texture,
		// which undoes the pause.
		Tap("MainMenu/sound_off");
		Assert.True(AudioListener.pause);
		Assert.Single(Game.Drawn("Button", "MainMenu/sound_on"));
		Tap("MainMenu/sound_on");
		Assert.False(AudioListener.pause);
		Assert.Single(Game.Drawn("Button", "MainMenu/sound_off"));
		// Game.Press already runs one frame, and that frame is enough for the level load to show.
		Game.Press("MainMenu/play_off");
		Assert.Equal("SelectionMenu", Application.loadedLevelName);
	}

	[Fact]
	public void CarouselSkipsLockedAircraftAndSetsTheChosenOne()
	{
		// Gunship is unlocked by StartMenu, Mi24 and Tiger are unlocked here, and BlackHawk and
		// F16 stay locked.
		StartMenu("Mi24", "Tiger");
		// Next passes over the locked BlackHawk and lands on Mi24, whose model is then the only
		// one active.
		Tap(Next);
		Assert.Equal("Mi24", AppLevelData.PlayerHelicopter);
		Assert.Equal(new[] { "Mi24" }, OnShow());
		// on past the next locked one too, up to the last unlocked
		Tap(Next);
		Assert.Equal("Tiger", AppLevelData.PlayerHelicopter);
		// With F16 locked, Tiger is the last choice and the Next button is no longer drawn.
		Assert.False(Game.Shows(Next));
		// Two Prev taps go from Tiger to Mi24 and then to Gunship.
		Tap(Prev);
		Tap(Prev);
		Assert.Equal("Gunship", AppLevelData.PlayerHelicopter);
		Assert.Equal(new[] { "Gunship" }, OnShow());
		// back from the store, the aircraft shown is the one that flies
		Tap(Next);
		Tap(Store);
		Tap(Back);
		Assert.Equal(new[] { AppLevelData.PlayerHelicopter }, OnShow());
	}

	[Fact]
	public void EscapeOpensTheExitDialogFromAnyViewNoGoesBackAndYesQuits()
	{
		StartMenu();
		// Escape replaces the menu with the exit dialog, whose tick and cross are its yes and no.
		Escape();
		Assert.True(Game.Shows("MainMenu/tick_off"));
		Assert.False(Game.Shows("MainMenu/play_off"));
		Tap("MainMenu/cross_off");
		Assert.True(Game.Shows("MainMenu/play_off"));
		Assert.False(Game.Shows("MainMenu/tick_off"));
		// Opening the store must not bring the exit dialog with it.
		Tap(Store);
		Assert.False(Game.Shows("MainMenu/tick_off"));
		// from a locked aircraft in the store, No goes back to the menu's own
		Tap(Next);
		Escape();
		Assert.True(Game.Shows("MainMenu/tick_off"));
		Tap("MainMenu/cross_off");
		Assert.Equal(new[] { AppLevelData.PlayerHelicopter }, OnShow());
		Escape();
		// Yes must set Host.quit rather than end the process running the tests.
		Game.Press("MainMenu/tick_off");
		Assert.True(Host.quit);
	}

	[Fact]
	public void StoreShowsEveryAircraftWithDetailsWeaponsAndPriceAndBackReturns()
	{
		StartMenu();
		Tap(Store);
		// The expected description lines are read from the menu script's own HelicopterDesc table,
		// columns 1 and 2 of each aircraft's row.
		ad menu = Game.Script<ad>("MainMenu");
		string[] names = { "Apache", "Black Hawk", "Mi-24", "Tiger", "F-16" };
		// The expected price text for each aircraft in the store's order; null marks the Apache,
		// which must draw no price line at all.
		string[] prices = { null, "$500", "$1000", "Share ", "1000 Coins" };
		for (int i = 0; i < names.Length; i++)
		{
			if (i > 0)
				Tap(Next);
			Assert.True(Game.Shows(names[i]));
			Assert.True(Game.Shows(menu.HelicopterDesc[i, 1]));
			Assert.True(Game.Shows(menu.HelicopterDesc[i, 2]));
			// The rank is looked up by aircraft key, and IconsByRank gives the expected weapon
			// icons. Both lists are sorted before they are compared, so the order in which the
			// icons are drawn does not matter.
			int rank = (int)AppLevelData.HelicoptersRank[MainMenuScene.Aircraft[i]];
			Assert.Equal(IconsByRank[rank].OrderBy(icon => icon), StoreIcons().OrderBy(icon => icon));
			if (prices[i] == null)
				Assert.False(Game.Shows("Price: "));
			else
			{
				// Single also requires the price label and its value to be drawn exactly once
				// each, both at font size 26.
				Assert.Equal(26, Host.Gui.Single(c => c.text == "Price: ").fontSize);
				Assert.Equal(26, Host.Gui.Single(c => c.text == prices[i]).fontSize);
			}
		}
		// On the F-16, the last aircraft, Next is hidden.
		Assert.False(Game.Shows(Next));
		Tap(Back);
		Assert.True(Game.Shows("MainMenu/play_off"));
	}

	[Fact]
	public void StoreSellsForDollarsCoinsAndASharesAndTheBoughtAircraftBecomeSelectable()
	{
		Game.Start("MainMenu");
		// Marks the first launch as done and unlocks only Gunship, with 1000 dollars and 999 coins
		// saved.
		PlayerPrefs.SetInt("FirstStart", 1);
		PlayerPrefs.SetInt("Gunship", 1);
		PlayerPrefs.SetInt("TotalDoller", 1000);
		PlayerPrefs.SetInt("TotalCoins", 999);
		Game.Run(1.2f);
		Tap(Store);
		Tap(Next);
		// Black Hawk costs 500, so buying it removes the lock and leaves 1000 - 500 = 500 dollars.
		Tap(Lock);
		Assert.Equal(1, PlayerPrefs.GetInt("BlackHawk"));
		Assert.Equal(500, AppLevelData.doller);
		Assert.False(Game.Shows(Lock));
		Tap(Next);
		// Mi-24 costs 1000 and only 500 are held, so the tap changes nothing.
		Tap(Lock);
		Assert.Equal(0, PlayerPrefs.GetInt("Mi24"));
		Assert.Equal(500, AppLevelData.doller);
		// The saved total is raised back to 1000 and the next tap buys the Mi-24, leaving 0, so
		// the purchase reads TotalDoller from the preferences at the moment of the tap.
		PlayerPrefs.SetInt("TotalDoller", 1000);
		Tap(Lock);
		Assert.Equal(1, PlayerPrefs.GetInt("Mi24"));
		Assert.Equal(0, AppLevelData.doller);
		Tap(Next);
		// Tiger unlocks through a share, which prints to the output, and afterwards no price line
		// is drawn.
		Tap("StoreMenu/ShareToUnlock");
		Assert.Contains("Share: ", Game.Output.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("Tiger"));
		Assert.False(Game.Shows("Price: "));
		Tap(Next);
		// F-16 costs 1000 coins: 999 is not enough, and 1000 buys it and spends every coin.
		Tap(Lock);
		Assert.Equal(0, PlayerPrefs.GetInt("F16"));
		PlayerPrefs.SetInt("TotalCoins", 1000);
		Tap(Lock);
		Assert.Equal(1, PlayerPrefs.GetInt("F16"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Tap(Back);
		List<string> chosen = new List<string>();
		// Back in the menu, four Next taps now go through every aircraft in order and skip none.
		for (int i = 0; i < 4; i++)
		{
			Tap(Next);
			chosen.Add(AppLevelData.PlayerHelicopter);
		}
		Assert.Equal(new[] { "BlackHawk", "Mi24", "Tiger", "F16" }, chosen);
	}

	[Fact]
	public void OtherMainMenuBlinksItsLightsLimitsItsCarouselAndShowsItsStoreAndExitDialog()
	{
		Game.Start("MainMenu1");
		MainMenu1 menu = Game.Script<MainMenu1>("MainMenu1");
		// All four lights must use the same shader on every frame, and each change of shader is
		// logged with the frame it appeared on.
		GameObject[] lights = { menu.Redlight1, menu.Redlight2, menu.Redlight3, menu.Redlight4 };
		List<string> shaders = new List<string> { Transparent };
		List<int> changes = new List<int>();
		// 210 frames at 60 a second make 3.5 s; starting from Transparent, the three switches
		// should come about 60 frames apart.
		for (int frame = 1; frame <= 210; frame++)
		{
			Frame();
			string[] now = lights.Select(light => light.renderer.material.shader.name).Distinct().ToArray();
			Assert.Single(now);
			if (now[0] != shaders.Last())
			{
				shaders.Add(now[0]);
				changes.Add(frame);
			}
		}
		Assert.Equal(new[] { Transparent, Particles, Transparent, Particles }, shaders);
		for (int i = 0; i < changes.Count; i++)
			Assert.InRange(changes[i] - (i == 0 ? 0 : changes[i - 1]), 59, 61); // a second at 60 frames a second

		int presses = 0;
		// The number of Next presses before the button disappears must be one less than the saved
		// HelicopterAchieved, and the aircraft then chosen is the model at that index in
		// Arr_Helicopters.
		for (; presses < 4 && Game.Shows(Next); presses++)
			Tap(Next);
		Assert.Equal(PlayerPrefs.GetInt("HelicopterAchieved") - 1, presses);
		Assert.Equal(menu.Arr_Helicopters[presses].name, AppLevelData.PlayerHelicopter);
		Tap(Prev);
		Assert.Equal("Gunship", AppLevelData.PlayerHelicopter);
		Tap(Next);

		Tap(Store);
		// This store shows all five weapon icons for the first aircraft without a locked label,
		// and the next aircraft shows as locked.
		Assert.Equal(new[] { "Big_Missile_Icon", "BigGun_Icons", "DropBombs_icon", "Gun_Icon", "Missils_icon" }, StoreIcons().OrderBy(icon => icon));
		Assert.False(Game.Shows("locked"));
		Tap(Next);
		Assert.True(Game.Shows("locked"));

		// The exit dialog of this menu is drawn with the GamePlay textures.
		Escape();
		Assert.True(Game.Shows("GamePlay/Exit_title"));
		Tap("GamePlay/cross_off");
		Assert.True(Game.Shows("MainMenu/play_off"));
		Tap(Store);
		Assert.False(Game.Shows("GamePlay/Exit_title"));
		Escape();
		Game.Press("GamePlay/tick_off");
		Assert.True(Host.quit);

		// a saved unlock count outlasts a start
		Game.Start("MainMenu1");
		// A saved count of 3 allows exactly two Next taps, matching the
		// presses-equal-count-minus-one rule above.
		PlayerPrefs.SetInt("HelicopterAchieved", 3);
		Frame();
		Tap(Next);
		Tap(Next);
		Assert.Equal("F16", AppLevelData.PlayerHelicopter);
		Assert.False(Game.Shows(Next));
	}

	[Fact]
	public void MissionSelectShowsTheBannerLocksUnreachedMissionsLoadsAnOpenOneAndGoesBack()
	{
		Game.Start("SelectionMenu");
		// Level 3 opens missions 1 to 3, so five of the eight tiles show a lock.
		PlayerPrefs.SetInt("Level", 3);
		Frame();
		Assert.Contains("Ads: banner shown", Game.Output.ToString());
		Assert.Equal(5, Game.Drawn("DrawTexture", "SelectionMenu/lock").Length);
		// Touching a locked tile keeps the menu loaded, while touching an open one loads its
		// mission and hides the banner.
		TouchTile("SelectionMenu/level4");
		Assert.Equal("SelectionMenu", Application.loadedLevelName);
		TouchTile("SelectionMenu/level3");
		Assert.Equal("Mission3", Application.loadedLevelName);
		Assert.False(AdsManager.SharedObject().bannerShown);

		Game.Start("SelectionMenu");
		Frame();
		Assert.Equal(7, Game.Drawn("DrawTexture", "SelectionMenu/lock").Length); // nothing saved: mission 1 is open
		Game.Press(Back);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void OtherMissionSelectLabelsItsTilesAndLoadsOnlyOpenMissions()
	{
		Game.Start("SelectionMenu1");
		PlayerPrefs.SetInt("Level", 2);
		Frame();
		// The eight labels must be drawn in order, from Mission - 1 to Mission - 8.
		Assert.Equal(Enumerable.Range(1, 8).Select(n => "Mission - " + n), Host.Gui.Where(c => c.kind == "Label").Select(c => c.text));
		// A locked tile is drawn only as a texture and never as a button here, and touching it
		// loads nothing.
		Assert.Empty(Game.Drawn("Button", "SelectionMenu/level3"));
		TouchTile("SelectionMenu/level3");
		Assert.Equal("SelectionMenu1", Application.loadedLevelName);
		Game.Press("SelectionMenu/level2");
		Assert.Equal("Mission2", Application.loadedLevelName);

		Game.Start("SelectionMenu1");
		Frame();
		Game.Press(Back);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void IntroFliesFiresTwoHomingMissilesThatExplodeShowsTheTitleAndLoadsTheMainMenu()
	{
		Game.Start("Intro");
		// The two rocket prefab fields are watched for becoming active and later for comparing
		// equal to null once destroyed.
		HelicopterAnim anim = Game.Script<HelicopterAnim>("Helicopter");
		GameObject right = anim.RocketPrefabR;
		GameObject left = anim.RocketPrefabL;
		HashSet<string> targets = new HashSet<string>();
		bool rightFired = false, leftFired = false, exploded = false, titled = false;
		for (int frame = 0; frame < 600; frame++) // 10 s
		{
			Frame();
			// The loop stops as soon as another level is loaded, and that level must be the main
			// menu.
			if (Application.loadedLevelName != "Intro")
				break;
			targets.Add(anim.Target.name);
			rightFired |= right.activeSelf;
			leftFired |= left.activeSelf;
			// exploded needs both rockets gone, the title flag set and an explosion clone present,
			// all on the same frame.
			exploded |= right == null && left == null && HelicopterAnim.showTitle && GameObject.Find("Explosion(Clone)") != null;
			titled |= Host.Gui.Any(c => c.kind == "Label" && !string.IsNullOrEmpty(c.text));
		}
		// The intro's target must have moved through all four Pos points by the time the menu
		// loads.
		Assert.Equal(new[] { "Pos1", "Pos2", "Pos3", "Pos4" }, targets.OrderBy(name => name));
		Assert.True(rightFired);
		Assert.True(leftFired);
		Assert.True(exploded);
		Assert.True(titled);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// Skips the first-launch setup by marking FirstStart, unlocks Gunship and any keys given, and
	/// runs 1.2 s so the buttons have finished sliding in.
	/// </summary>
	private static void StartMenu(params string[] unlocked)
	{
		Game.Start("MainMenu");
		PlayerPrefs.SetInt("FirstStart", 1);
		PlayerPrefs.SetInt("Gunship", 1);
		foreach (string aircraft in unlocked)
			PlayerPrefs.SetInt(aircraft, 1);
		Game.Run(1.2f);
	}

	/// <summary>
	/// Runs one host frame step; Game.Run also fails the test if any error was logged.
	/// </summary>
	private static void Frame()
	{
		Game.Run(Host.FrameStep);
	}

	// Presses a button, then runs a frame so the record shows what the press did.
	private static void Tap(string textOrTexture)
	{
		Game.Press(textOrTexture);
		Frame();
	}

	/// <summary>
	/// Sends the Escape key, then runs a frame so the GUI record shows what the key did.
	/// </summary>
	private static void Escape()
	{
		Host.Key(KeyCode.Escape);
		Frame();
	}

	/// <summary>
	/// Clicks the middle of the first texture drawn with this name, so a tile can be touched even
	/// when it is not drawn as a button.
	/// </summary>
	private static void TouchTile(string texture)
	{
		GuiCall tile = Game.Drawn("DrawTexture", texture).First();
		Game.Click(tile.rect.x + tile.rect.width / 2, tile.rect.y + tile.rect.height / 2);
	}

	/// <summary>
	/// Names of the menu's aircraft models that are active, meaning the ones shown.
	/// </summary>
	private static string[] OnShow()
	{
		return Game.Script<ad>("MainMenu").Arr_Helicopters.Where(model => model.activeSelf).Select(model => model.name).ToArray();
	}

	/// <summary>
	/// Keeps only DrawTexture calls, so the lock button is never counted, drops the dialog
	/// background, and cuts off the folder prefix.
	/// </summary>
	private static IEnumerable<string> StoreIcons()
	{
		return Host.Gui.Where(c => c.kind == "DrawTexture" && c.texture.StartsWith("StoreMenu/") && c.texture != "StoreMenu/store_dialog").Select(c => c.texture.Substring("StoreMenu/".Length));
	}

	/// <summary>
	/// Counts whole output lines equal to the text after trimming, which ignores a trailing
	/// carriage return.
	/// </summary>
	private static int Printed(string line)
	{
		return Game.Output.ToString().Split('\n').Count(printed => printed.Trim() == line);
	}
}
