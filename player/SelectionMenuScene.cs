// The mission menu: its background and the eight mission tiles with their hover art.
using UnityEngine;

public static class SelectionMenuScene
{
	public static void Build()
	{
		GameObject menu = global::Build.Object("SelectionMenu", Vector3.zero);
		SelectionMenuScript script = menu.AddComponent<SelectionMenuScript>();
		script.BackgroundGUITex = menu.AddComponent<GUITexture>();
		script.LevelTexArr = new Texture2D[8];
		script.LevelHoverTexArr = new Texture2D[8];
		for (int i = 0; i < 8; i++)
		{
			script.LevelTexArr[i] = global::Build.Art("SelectionMenu/level" + (i + 1));
			script.LevelHoverTexArr[i] = global::Build.Art("SelectionMenu/level" + (i + 1) + "_hover");
		}
	}
}
