// The mission menu: its background and the eight mission tiles with their hover art.
using UnityEngine;

public static class SelectionMenuScene
{
	public static void Build()
	{
		GameObject menu = global::Build.Object("SelectionMenu", Vector3.zero);
		SelectionMenuScript script = menu.AddComponent<SelectionMenuScript>();
		script.BackgroundGUITex = menu.AddComponent<GUITexture>();
		script.LevelTexArr = Tiles("");
		script.LevelHoverTexArr = Tiles("_hover");
	}

	// The eight mission tiles' art, level1 to level8, with the suffix given.
	public static Texture2D[] Tiles(string suffix)
	{
		Texture2D[] tiles = new Texture2D[8];
		for (int i = 0; i < tiles.Length; i++)
			tiles[i] = global::Build.Art("SelectionMenu/level" + (i + 1) + suffix);
		return tiles;
	}
}
