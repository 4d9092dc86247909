// The scenes the game loads, in build order: the intro at 0, the eight missions at 1 to 8, then the menus.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("Intro", IntroScene.Build);
		for (int mission = 1; mission <= 8; mission++)
			Host.RegisterScene("Mission" + mission, MissionScene.Build);
		Host.RegisterScene("MainMenu", MainMenuScene.Build);
		Host.RegisterScene("SelectionMenu", SelectionMenuScene.Build);
	}
}
