/*
 * The game's shared data: the chosen aircraft, the aircraft ranks the store reads, the rocket side
 * and the money kills pay, which is the saved "TotalDoller" total that the menus show and spend.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AppLevelData
{
	public const string GUNSHIP_HELI_KEY = "Gunship";
	public const string MI24_HELI_KEY = "Mi24";
	public const string F16_HELI_KEY = "F16";

	[NonSerialized]
	public static string PlayerHelicopter = GUNSHIP_HELI_KEY;

	[NonSerialized]
	public static Hashtable HelicoptersRank = new Hashtable { { "Gunship", 1 }, { "BlackHawk", 2 }, { "Mi24", 3 }, { "Tiger", 4 }, { "F16", 5 } };

	[NonSerialized]
	public static int RocketPosRight;

	private static AppLevelData instance;

	public static int doller
	{
		get { return PlayerPrefs.GetInt("TotalDoller"); }
		set { PlayerPrefs.SetInt("TotalDoller", value); }
	}

	public static AppLevelData GetInstance()
	{
		if (instance == null)
			instance = new AppLevelData();
		return instance;
	}

	/// <summary>
	/// Sizes are given for a 1280-pixel-wide screen.
	/// </summary>
	public static int GetFontSize(int size)
	{
		return size * Screen.width / 1280;
	}
}
