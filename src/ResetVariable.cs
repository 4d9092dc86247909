/*
 * Loads a level after putting back the static state a mission leaves behind: the time scale, the
 * move and fire flags and the mission's state.
 */
using System;
using UnityEngine;

[Serializable]
public class ResetVariable
{
	private static ResetVariable instance;

	public static ResetVariable Instance
	{
		get
		{
			if (instance == null)
				instance = new ResetVariable();
			return instance;
		}
	}

	public virtual void LoadLevel(string levelName, bool showInterstitial)
	{
		Time.timeScale = 1;
		Helicopter_Script.moveForward = false;
		Helicopter_Script.moveBackward = false;
		Helicopter_Weapon_Script.fireBullets = false;
		Helicopter_Weapon_Script.fireRockets = false;
		GamePlayGUI.gameState = GameStates.PLAY;
		if (showInterstitial)
			AdsManager.SharedObject().ShowInterstitialAd();
		Application.LoadLevel(levelName);
	}
}
