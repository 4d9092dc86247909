/*
 * Draws an eight-mission selection screen with Unity's immediate-mode GUI, laid out from
 * screen-size fractions set in Start, which must run before OnGUI. Each frame OnGUI tracks the
 * held mouse position in menu coordinates, draws the back button, title and frame, and calls
 * DrawLevelButton per mission. Unlock state comes from the PlayerPrefs key Level, and clicking an
 * unlocked tile loads the scene whose build index equals the mission number.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectionMenuScript1 : MonoBehaviour
{
	public GUITexture BackgroundGUITex;
	private Texture2D TitleTex;
	private Texture2D FrameTex;
	private Texture2D LevelActiveTex;
	private Texture2D LockTex;
	public Texture2D[] LevelTexArr;
	public GUIStyle LevelBtnsGUIStyle;
	public GUIStyle BackBtnGUIStyle;
	public GUIStyle TextGUIStyle;
	private bool DrawHover;
	private Vector2 TouchPos;
	private Texture2D LoadingTex;
	private float w;
	private float h;
	private Rect menuRect;
	private Rect TitleRect;
	private Rect FrameRect;
	private bool showLoading;
	
	public virtual void  Start()
	{
	    w = Screen.width;
		h = Screen.height;
		showLoading = false;
		BackgroundGUITex.pixelInset = new Rect(0, 0, w, h);
		// For 1280x720 this gives (64, 72, 1152, 576), a centred band 90% wide and 80% tall.
		menuRect = new Rect(w * .05f, h * .5f - h * .4f, w * .9f, h * .8f);
		TitleRect = new Rect(0, 0, menuRect.width, menuRect.width * .048f);
		FrameRect = new Rect(0, menuRect.height * .1f, menuRect.width, menuRect.width * .6f);
		TitleTex = (Texture2D)Resources.Load("SelectionMenu/TitleFrame");
		FrameTex = (Texture2D)Resources.Load("SelectionMenu/dialog");
		LevelActiveTex = (Texture2D)Resources.Load("SelectionMenu/hover");
		LockTex = (Texture2D)Resources.Load("SelectionMenu/lock");
		BackBtnGUIStyle.normal.background = (Texture2D)Resources.Load("SelectionMenu/back_off");
		BackBtnGUIStyle.hover.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
		BackBtnGUIStyle.active.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
		LoadingTex = (Texture2D)Resources.Load("SelectionMenu/Loading");
	}
	
	public virtual void  OnGUI()
	{
		if (Input.GetMouseButton(0))
		{
			DrawHover = true;
			// Flips y from the bottom-left mouse origin to the top-left GUI origin, then subtracts
			// menuRect's corner so it matches tile rects drawn inside the group.
			TouchPos = new Vector2(Input.mousePosition.x - menuRect.x, h - Input.mousePosition.y - menuRect.y);
		}
		else
			DrawHover = false;
		if (GUI.Button(new Rect(w * 0.01f, w * 0.01f, w * 0.1f, w * 0.038f), string.Empty, BackBtnGUIStyle))
			Application.LoadLevel("MainMenu");
		GUI.BeginGroup(menuRect);
		GUI.DrawTexture(TitleRect, TitleTex);
		GUI.DrawTexture(FrameRect, FrameTex);
		DrawLevelButton(1, .045f, .23f);
		DrawLevelButton(2, .28f, .23f);
		DrawLevelButton(3, .515f, .23f);
		DrawLevelButton(4, .75f, .23f);
		DrawLevelButton(5, .045f, .6f);
		DrawLevelButton(6, .28f, .6f);
		DrawLevelButton(7, .515f, .6f);
		DrawLevelButton(8, .75f, .6f);
		GUI.EndGroup();
		if (showLoading)
			GUI.DrawTexture(new Rect(w * .69f, h - h * .06f, w * .27f, h * .03f), LoadingTex);
	}
	
	public virtual void  DrawLevelButton(int level, float x, float y)
	{
		// Tile size depends on menu width only; level 5 at (.045, .6) in a 1152x576 menu gives
		// about (51.8, 345.6, 241.9, 172.8).
		Rect tempRect = new Rect(x * menuRect.width, y * menuRect.height, menuRect.width * .21f, menuRect.width * .15f);
		bool isLocked;
		// With no Level stored only mission 1 is open; a stored 3 locks missions 4 to 8.
		if (PlayerPrefs.GetInt("Level", 1) >= level)
			isLocked = false;
		else
			isLocked = true;
		TextGUIStyle.fontSize = AppLevelData.GetFontSize(32);
		if (!isLocked)
		{
			LevelBtnsGUIStyle.normal.background = LevelTexArr[level - 1];
			// GUI.Button fires on release inside the tile, while the overlay below shows as long
			// as the button is held; showLoading is set before OnGUI's closing check, so the
			// indicator appears in the same pass.
			if (GUI.Button(tempRect, string.Empty, LevelBtnsGUIStyle))
			{
				showLoading = true;
				Application.LoadLevel(level);
			}
			if (DrawHover && tempRect.Contains(TouchPos))
				GUI.DrawTexture(tempRect, LevelActiveTex);
			GUI.BeginGroup(tempRect);
			// Coordinates are relative to the tile group, so the label sits in the tile's bottom
			// fifth.
			GUI.Label(new Rect(tempRect.width * .13f, tempRect.height * .8f, tempRect.width, tempRect.height * .2f), "Mission - " + level, TextGUIStyle);
			GUI.EndGroup();
		}
		else
		{
			LevelBtnsGUIStyle.normal.background = LevelTexArr[level - 1];
			GUI.DrawTexture(tempRect, LevelTexArr[level - 1]);
			if (DrawHover && tempRect.Contains(TouchPos))
				GUI.DrawTexture(tempRect, LevelActiveTex);
			GUI.BeginGroup(tempRect);
			GUI.Label(new Rect(tempRect.width * .13f, tempRect.height * .8f, tempRect.width, tempRect.height * .2f), "Mission - " + level, TextGUIStyle);
			GUI.EndGroup();
			// Placed in menu coordinates offset from the tile's fractions; for level 5 it is a
			// 92-pixel square at about (124, 374).
			GUI.DrawTexture(new Rect((x + .063f) * menuRect.width, (y + .05f) * menuRect.height, menuRect.width * .08f, menuRect.width * .08f), LockTex);
		}
	}
}
