// The scenes the game loads, in build order: the intro at 0, the eight missions at 1 to 8, then the menus,
// then the scenes for the scripts that the others don't hold.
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
		Host.RegisterScene("MainMenu1", MainMenu1Scene.Build);
		Host.RegisterScene("SelectionMenu1", SelectionMenu1Scene.Build);
		Host.RegisterScene("HelicopterControl", HelicopterControlScene.Build);
	}
}
