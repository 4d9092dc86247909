// The other mission menu: SelectionMenuScript1 with its background and the eight mission tiles.
using UnityEngine;

public static class SelectionMenu1Scene
{
	public static void Build()
	{
		GameObject menu = global::Build.Object("SelectionMenu1", Vector3.zero);
		SelectionMenuScript1 script = menu.AddComponent<SelectionMenuScript1>();
		script.BackgroundGUITex = menu.AddComponent<GUITexture>();
		script.LevelTexArr = SelectionMenuScene.Tiles("");
	}
}
