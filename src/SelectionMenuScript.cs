/*
 * Draws a level-selection screen with Unity's immediate-mode GUI, laid out from fractions of the
 * screen size read once in Start. Start must run before OnGUI, since it builds every rect and
 * loads every texture OnGUI uses; it also asks AdsManager to show the banner. Each frame OnGUI
 * records whether the primary button is held and where, then draws the back button, the frame and
 * eight level tiles through DrawLevelButton. Holding over an unlocked tile hides the banner and
 * loads that level's scene.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectionMenuScript : MonoBehaviour
{
	public GUITexture BackgroundGUITex;
	private Texture2D TitleTex;
	private Texture2D FrameTex;
	private Texture2D LevelActiveTex;
	private Texture2D LockTex;
	public Texture2D[] LevelTexArr;
	public Texture2D[] LevelHoverTexArr;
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
	public Rect[] BtnRects;
	public Rect[] LockRects;
	/// <summary>
	/// Layout is fixed at start, so a later resolution change is not picked up; for 1280x720,
	/// menuRect is (64, 72, 1152, 576), a centred band 90% wide and 80% tall.
	/// </summary>
	public virtual void  Start()
	{
		AdsManager.SharedObject().ShowBanner();
		w = Screen.width;
		h = Screen.height;
		showLoading = false;
		BackgroundGUITex.pixelInset = new Rect(0, 0, w, h);
		menuRect = new Rect(w * .05f, h * .5f - h * .4f, w * .9f, h * .8f);
		TitleRect = new Rect(0, 0, menuRect.width, menuRect.width * .048f);
		FrameRect = new Rect(0, menuRect.height * .1f, menuRect.width, menuRect.width * .6f);
		TitleTex = (Texture2D)Resources.Load("SelectionMenu/mission-strip");
		FrameTex = (Texture2D)Resources.Load("SelectionMenu/dialog");
		LevelActiveTex = (Texture2D)Resources.Load("SelectionMenu/hover");
		LockTex = (Texture2D)Resources.Load("SelectionMenu/lock");
		BackBtnGUIStyle.normal.background = (Texture2D)Resources.Load("SelectionMenu/back_off");
		BackBtnGUIStyle.hover.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
		BackBtnGUIStyle.active.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
		LoadingTex = (Texture2D)Resources.Load("SelectionMenu/Loading");
		// Hit areas for the eight tiles, two rows of four in screen fractions; DrawLevelButton
		// tests TouchPos against these, not against the drawn tile rect.
		BtnRects = new Rect[8];
		BtnRects[0] = new Rect(w * 0.031f, h * .25f, w * .15f, h * .24f);
		BtnRects[1] = new Rect(w * 0.286f, h * .25f, w * .15f, h * .24f);
		BtnRects[2] = new Rect(w * 0.456f, h * .25f, w * .15f, h * .24f);
		BtnRects[3] = new Rect(w * 0.706f, h * .25f, w * .15f, h * .24f);
		BtnRects[4] = new Rect(w * 0.031f, h * .51f, w * .15f, h * .24f);
		BtnRects[5] = new Rect(w * 0.286f, h * .51f, w * .15f, h * .24f);
		BtnRects[6] = new Rect(w * 0.456f, h * .51f, w * .15f, h * .24f);
		BtnRects[7] = new Rect(w * 0.706f, h * .51f, w * .15f, h * .24f);
		// Also screen fractions, but drawn inside the menu group, so on screen they are offset by
		// menuRect's corner.
		LockRects = new Rect[8];
		LockRects[0] = new Rect(w * .09f, h * .29f, w * .06f, h * .12f);
		LockRects[1] = new Rect(w * .313f, h * .318f, w * .0676f, h * .105f);
		LockRects[2] = new Rect(w * .528f, h * .317f, w * .0676f, h * .105f);
		LockRects[3] = new Rect(w * .745f, h * .318f, w * .0676f, h * .105f);
		LockRects[4] = new Rect(w * .0917f, h * .5518f, w * .0676f, h * .105f);
		LockRects[5] = new Rect(w * .313f, h * .5518f, w * .0676f, h * .105f);
		LockRects[6] = new Rect(w * .528f, h * .5518f, w * .0676f, h * .105f);
		LockRects[7] = new Rect(w * .745f, h * .5518f, w * .0676f, h * .105f);
	}
	
	public virtual void  OnGUI()
	{
		if (Input.GetMouseButton(0))
		{
			DrawHover = true;
			// The mouse origin is bottom left and the GUI origin top left, so y is flipped and
			// made relative to menuRect; at 720 high, a press at y=500 gives 720-500-72=148.
			TouchPos = new Vector2(Input.mousePosition.x - menuRect.x, h - Input.mousePosition.y - menuRect.y);
		}
		else
			DrawHover = false;
		// Sized from screen width alone, so the button keeps its proportions at any aspect ratio.
		if (GUI.Button(new Rect(w * 0.06f, w * 0.025f, w * 0.25f, w * 0.075f), string.Empty, BackBtnGUIStyle))
			Application.LoadLevel("MainMenu");
		GUI.BeginGroup(menuRect);
		GUI.DrawTexture(FrameRect, FrameTex);
		DrawLevelButton(1, .036f, .37f);
		DrawLevelButton(2, .28f, .37f);
		DrawLevelButton(3, .52f, .37f);
		DrawLevelButton(4, .76f, .37f);
		DrawLevelButton(5, .036f, .665f);
		DrawLevelButton(6, .28f, .665f);
		DrawLevelButton(7, .52f, .665f);
		DrawLevelButton(8, .76f, .665f);
		GUI.EndGroup();
		if (showLoading)
			GUI.DrawTexture(new Rect(w * .66f, h - h * .075f, w * .29f, h * .08f), LoadingTex);
	}
	
	public virtual void  DrawLevelButton(int level, float x, float y)
	{
		Rect tempRect = new Rect(x * menuRect.width, y * menuRect.height, menuRect.width * .2f, menuRect.width * .1f);
		bool isLocked;
		// Levels up to the stored Level value are open; with nothing stored only level 1 is, and a
		// stored 3 locks levels 4 to 8.
		if (PlayerPrefs.GetInt("Level", 1) >= level)
			isLocked = false;
		else
			isLocked = true;
		TextGUIStyle.fontSize = AppLevelData.GetFontSize(32);
		if (!isLocked)
		{
			// Both texture arrays are indexed by level - 1, so each needs at least eight entries.
			LevelBtnsGUIStyle.normal.background = LevelTexArr[level - 1];
			GUI.DrawTexture(tempRect, LevelTexArr[level - 1]);
			// Loading starts while the button is held over the hit area, not on release;
			// showLoading is set before OnGUI's final check, so the indicator is drawn in the same
			// pass.
			if (DrawHover && BtnRects[level - 1].Contains(TouchPos))
			{
				GUI.DrawTexture(tempRect, LevelHoverTexArr[level - 1]);
				showLoading = true;
				AdsManager.SharedObject().HideBanner();
				Application.LoadLevel(level);
			}
			GUI.BeginGroup(tempRect);
			GUI.EndGroup();
		}
		else
		{
			LevelBtnsGUIStyle.normal.background = LevelTexArr[level - 1];
			GUI.DrawTexture(tempRect, LevelTexArr[level - 1]);
			if (DrawHover && BtnRects[level - 1].Contains(TouchPos))
				GUI.DrawTexture(tempRect, LevelHoverTexArr[level - 1]);
			GUI.BeginGroup(tempRect);
			GUI.EndGroup();
			GUI.DrawTexture(LockRects[level - 1], LockTex);
		}
	}
}
