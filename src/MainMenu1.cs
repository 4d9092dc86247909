/*
 * Runs the title screen: it shows one aircraft model at a time, blinks four red lights, and draws,
 * using immediate-mode GUI, either the main menu, a store view or an exit dialog. OnGUI picks the
 * screen from the showMainMenu and showExit flags. The buttons and the Escape key in Update change
 * those flags. The field count is the index of the model on show. Update turns that model on each
 * frame, and the Prev/Next buttons turn every other model off. Moving between models in the main
 * menu also writes the chosen aircraft's name to AppLevelData.PlayerHelicopter, which the Play
 * button relies on when it loads the next scene.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu1 : MonoBehaviour
{
	/// <summary>
	/// Screen size in pixels, read once in Start. Every rectangle below is scaled from these two
	/// values, so a later resolution change is not picked up.
	/// </summary>
	private int w;

	private int h;

	private LTRect PlayBtnRect;

	private LTRect StoreBtnRect;

	private LTRect ShareBtnRect;

	private LTRect MoreBtnRect;

	private LTRect SoundBtnRect;

	public GUIStyle PlayGUIStyle;

	public GUIStyle StoreGUIStyle;

	public GUIStyle MoreGUIStyle;

	public GUIStyle ShareGUIStyle;

	public GUIStyle SoundGUIStyle;

	public GUIStyle NextGUIStyle;

	public GUIStyle PrevGUIStyle;

	public GUIStyle FacebookTex;

	public GUIStyle GooglePlusTex;

	public AudioClip ClickSound;

	public GameObject Redlight1;

	public GameObject Redlight2;

	public GameObject Redlight3;

	public GameObject Redlight4;

	public GameObject[] Arr_Helicopters;

	private Texture2D LockedTex;

	/// <summary>
	/// Together with showExit this selects the screen. Main menu when true, exit dialog when false
	/// with showExit set, otherwise the store.
	/// </summary>
	private bool showMainMenu;

	private bool showExit;

	private float Timer;

	private float Timer_Delay;

	private AppLevelData AppLDATA;

	/// <summary>
	/// Makes sure the slide-in tweens start only once, even though OnGUI runs several times per
	/// frame.
	/// </summary>
	private bool animated;

	private bool SoundOn;

	public Shader shaderParticles;

	public Shader shaderTransparent;

	public GUIStyle BackBtnGUIStyle;

	public GUIStyle TextGUIStyle;

	private Texture2D MissilesTex;

	private Texture2D RocketsTex;

	private Texture2D GunTex;

	private Texture2D DropBombsTex;

	private Texture2D BigMissileTex;

	private Texture2D DetailsBgTex;

	private Rect DialogBoxRect;

	private Texture2D DialogBgTex;

	private Texture2D DialogBoxTex;

	private Texture2D ExitTex;

	public GUIStyle YesBtnStyle;

	public GUIStyle NoBtnStyle;

	/// <summary>
	/// Index into Arr_Helicopters of the aircraft on show, shared by the main menu, the store and
	/// the exit dialog.
	/// </summary>
	private int count;

	/// <summary>
	/// Number of aircraft the player may pick, read from PlayerPrefs. The first this many entries
	/// of Arr_Helicopters count as unlocked.
	/// </summary>
	private int UnlockedHelicopter;

	private int lockedHelicopter;

	private string[] DescStr;

	private string[] DetailsStr;

	private string LockedStr;

	public string[,] HelicopterDesc;

	public MainMenu1()
	{
		Timer_Delay = 1f;
		SoundOn = true;
		HelicopterDesc = new string[4, 3];
	}

	public virtual void Start()
	{
		HelicopterDesc[0, 0] = "Apache";
		HelicopterDesc[0, 1] = "Apache is a four-blade, twin-engine \nattack helicopter with a tailwheel-type \nlanding gear arrangement, and a \ntandem cockpit for a two-man crew.";
		HelicopterDesc[0, 2] = "293 km/h \n2220 km \n4,218 kg \n18 \n15 m \nTurboshaft \n1983";
		HelicopterDesc[1, 0] = "Mi-24";
		HelicopterDesc[1, 1] = "The Mi-24 is a large helicopter gunship \nand attack helicopter and low-capacity \ntroop transport with room for eight \npassengers. It is produced by Mil \nMoscow Helicopter Plant and operated \nsince 1972 by the Soviet Air Force.";
		HelicopterDesc[1, 2] = "332 km/h \n450 km \n8,500 kg \n17 \n17 m \nLHTEC T800 \nOctober 19, 1969";
		HelicopterDesc[2, 0] = "F-16";
		HelicopterDesc[2, 1] = "F-16 Fighting Falcon is a single-engine \nmultirole fighter aircraft originally \ndeveloped by General Dynamics for \nthe United States Air Force.";
		HelicopterDesc[2, 2] = "2400 km/h \n4220 km \n8570 kg\n15 m \n9.96 m \nF110-GE-100  \nJanuary 20, 1974";
		HelicopterDesc[3, 0] = "BlackHawk";
		HelicopterDesc[3, 1] = "BlackHawk Fighting Falcon is a single-engine \nmultirole fighter aircraft originally \ndeveloped by General Dynamics for \nthe United States Air Force.";
		HelicopterDesc[3, 2] = "2400 km/h \n4220 km \n8570 kg\n15 m \n9.96 m \nF110-GE-100  \nJanuary 20, 1974";
		print(HelicopterDesc[0, 2]);
		w = Screen.width;
		h = Screen.height;
		showMainMenu = true;
		showExit = false;
		count = 0;
		UnlockedHelicopter = PlayerPrefs.GetInt("HelicopterAchieved");
		// Two aircraft are unlocked until a count is saved; a saved count is kept.
		if (UnlockedHelicopter == 0)
			PlayerPrefs.SetInt("HelicopterAchieved", 2);
		UnlockedHelicopter = PlayerPrefs.GetInt("HelicopterAchieved");
		// Example: on a fresh save the stored value is 0, it becomes 2, so two aircraft are
		// unlocked and 4 - 2 = 2 are locked.
		lockedHelicopter = 4 - UnlockedHelicopter;
		AppLDATA = AppLevelData.GetInstance();
		// Defaults the chosen aircraft to the first model before the player touches Prev/Next.
		AppLevelData.PlayerHelicopter = Arr_Helicopters[0].name;
		// The buttons start off-screen so MainMenu can tween them in. Play starts past the right
		// edge, Store past the left, and the bottom row one screen-height below its final place.
		PlayBtnRect = new LTRect(w * 1.75f, h * 0.6f, w * 0.2f, w * 0.2f);
		StoreBtnRect = new LTRect(w * -1.05f, h * 0.6f, w * 0.2f, w * 0.2f);
		ShareBtnRect = new LTRect(w * 0.28f, h * 1.71f, w * 0.13f, w * 0.07f);
		MoreBtnRect = new LTRect(w * 0.43f, h * 1.71f, w * 0.13f, w * 0.07f);
		SoundBtnRect = new LTRect(w * 0.58f, h * 1.71f, w * 0.13f, w * 0.07f);
		FacebookTex.normal.background = (Texture2D)Resources.Load("MainMenu/facebook");
		GooglePlusTex.normal.background = (Texture2D)Resources.Load("MainMenu/googleplus");
		PlayGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/play_off");
		PlayGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/play_on");
		PlayGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/play_on");
		StoreGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/store_off");
		StoreGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/store_on");
		StoreGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/store_on");
		MoreGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/more_off");
		MoreGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/more_on");
		MoreGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/more_on");
		ShareGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/share_off");
		ShareGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/share_on");
		ShareGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/share_on");
		SoundGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/sound_on");
		NextGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/Next_off");
		NextGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/Next_on");
		NextGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/Next_on");
		PrevGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/Prev_off");
		PrevGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/Prev_on");
		PrevGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/Prev_on");
		BackBtnGUIStyle.normal.background = (Texture2D)Resources.Load("SelectionMenu/back_off");
		BackBtnGUIStyle.hover.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
		BackBtnGUIStyle.active.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
		MissilesTex = (Texture2D)Resources.Load("StoreMenu/Missils_icon");
		RocketsTex = (Texture2D)Resources.Load("StoreMenu/BigGun_Icons");
		GunTex = (Texture2D)Resources.Load("StoreMenu/Gun_Icon");
		DropBombsTex = (Texture2D)Resources.Load("StoreMenu/DropBombs_icon");
		BigMissileTex = (Texture2D)Resources.Load("StoreMenu/Big_Missile_Icon");
		DetailsBgTex = (Texture2D)Resources.Load("StoreMenu/store_dialog");
		// Centres a 0.7w by 0.35w box. Example: at 1280x720 it is x 192, y 360 - 224 = 136, width
		// 896, height 448.
		DialogBoxRect = new Rect(w * 0.5f - w * 0.35f, h * 0.5f - w * 0.175f, w * 0.7f, w * 0.35f);
		DialogBgTex = (Texture2D)Resources.Load("GamePlay/dialog_bg");
		DialogBoxTex = (Texture2D)Resources.Load("GamePlay/level_box");
		ExitTex = (Texture2D)Resources.Load("GamePlay/Exit_title");
		YesBtnStyle.normal.background = (Texture2D)Resources.Load("GamePlay/tick_off");
		YesBtnStyle.hover.background = (Texture2D)Resources.Load("GamePlay/tick_on");
		YesBtnStyle.active.background = (Texture2D)Resources.Load("GamePlay/tick_on");
		NoBtnStyle.normal.background = (Texture2D)Resources.Load("GamePlay/cross_off");
		NoBtnStyle.hover.background = (Texture2D)Resources.Load("GamePlay/cross_on");
		NoBtnStyle.active.background = (Texture2D)Resources.Load("GamePlay/cross_on");
		// Unlike the direct casts above, 'as' gives null instead of throwing when the loaded asset
		// is not a Texture2D.
		LockedTex = Resources.Load("locked") as Texture2D;
	}

	public virtual void Update()
	{
		// Re-enables the current model every frame. The Prev/Next handlers only disable the
		// others, so this is what makes the newly selected model appear.
		Arr_Helicopters[count].SetActive(true);
		string shaderName = Redlight1.renderer.material.shader.name;
		Timer += Time.deltaTime;
		// Swaps the four lights between the two shaders once per Timer_Delay (1 second), which
		// makes them blink.
		if (Timer >= Timer_Delay)
		{
			Timer = 0f;
			// The shader name string is compared, not the assigned Shader object. It must match
			// shaderParticles' name exactly, otherwise the lights stay on the particles shader.
			if (!shaderName.Equals("Mobile/Particles/VertexLit Blended"))
			{
				Redlight1.renderer.material.shader = shaderParticles;
				Redlight2.renderer.material.shader = shaderParticles;
				Redlight3.renderer.material.shader = shaderParticles;
				Redlight4.renderer.material.shader = shaderParticles;
			}
			else
			{
				Redlight1.renderer.material.shader = shaderTransparent;
				Redlight2.renderer.material.shader = shaderTransparent;
				Redlight3.renderer.material.shader = shaderTransparent;
				Redlight4.renderer.material.shader = shaderTransparent;
			}
		}
		// Escape from any screen opens the exit dialog; its No button is what brings the main menu
		// back.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			showMainMenu = false;
			showExit = true;
		}
	}

	public virtual void OnGUI()
	{
		// The else-if re-tests showMainMenu needlessly; the store is drawn only when both flags
		// are false, which the Store button produces.
		if (showMainMenu)
		{
			this.MainMenu();
		}
		else if (!showMainMenu && showExit)
		{
			ExitDialog();
		}
		else
		{
			StoreUI();
		}
	}

	public virtual void MainMenu()
	{
		if (!animated)
		{
			animated = true;
			// Example at 1280 wide: Play slides from x 2240 to 960 and Store from -1344 to 64 over
			// one second. The bottom row rises from 1.71h to 0.71h.
			LeanTween.move(PlayBtnRect, new Vector2(w * 0.75f, PlayBtnRect.y), 1f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.move(StoreBtnRect, new Vector2(w * 0.05f, StoreBtnRect.y), 1f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.move(ShareBtnRect, new Vector2(ShareBtnRect.x, h * 0.71f), 1f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.move(MoreBtnRect, new Vector2(MoreBtnRect.x, h * 0.71f), 1f).setEase(LeanTweenType.easeOutQuad);
			LeanTween.move(SoundBtnRect, new Vector2(SoundBtnRect.x, h * 0.71f), 1f).setEase(LeanTweenType.easeOutQuad);
		}
		if (GUI.Button(new Rect(w * 0.02f, h * 0.02f, w * 0.06f, w * 0.06f), string.Empty, FacebookTex))
		{
		}
		if (GUI.Button(new Rect(w * 0.11f, h * 0.02f, w * 0.06f, w * 0.06f), string.Empty, GooglePlusTex))
		{
		}
		// Loads the next scene. The selection travels there through the static
		// AppLevelData.PlayerHelicopter.
		if (GUI.Button(PlayBtnRect.rect, string.Empty, PlayGUIStyle))
		{
			audio.PlayOneShot(ClickSound);
			Application.LoadLevel("SelectionMenu");
		}
		if (GUI.Button(StoreBtnRect.rect, string.Empty, StoreGUIStyle))
		{
			showMainMenu = false;
			audio.PlayOneShot(ClickSound);
		}
		if (GUI.Button(ShareBtnRect.rect, string.Empty, ShareGUIStyle))
		{
			audio.PlayOneShot(ClickSound);
		}
		if (GUI.Button(MoreBtnRect.rect, string.Empty, MoreGUIStyle))
		{
			audio.PlayOneShot(ClickSound);
		}
		// The click is played before pausing, and AudioListener.pause silences all audio. SoundOn
		// starts true on each load because it is not saved.
		if (GUI.Button(SoundBtnRect.rect, string.Empty, SoundGUIStyle))
		{
			audio.PlayOneShot(ClickSound);
			if (SoundOn)
			{
				SoundOn = false;
				AudioListener.pause = true;
				SoundGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/sound_off");
			}
			else
			{
				SoundOn = true;
				AudioListener.pause = false;
				SoundGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/sound_on");
			}
		}
		// Hidden at the first aircraft, so count stays at 0 or above.
		if (count != 0 && GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, PrevGUIStyle))
		{
			if (count > 0)
			{
				count--;
			}
			// Turns off every model except the new one. Update then enables the new one on the
			// next frame.
			for (int i = 0; i < Arr_Helicopters.Length; i++)
			{
				if (i != count)
				{
					Arr_Helicopters[i].SetActive(false);
				}
			}
			AppLevelData.PlayerHelicopter = Arr_Helicopters[count].name;
		}
		// The main menu stops at the last unlocked aircraft. Example: with 2 unlocked, Next is
		// hidden once count reaches 1, so only unlocked aircraft can become PlayerHelicopter.
		if (count != UnlockedHelicopter - 1 && GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, NextGUIStyle))
		{
			if (count < 3)
			{
				count++;
			}
			for (int j = 0; j < Arr_Helicopters.Length; j++)
			{
				if (j != count)
				{
					Arr_Helicopters[j].SetActive(false);
				}
			}
			AppLevelData.PlayerHelicopter = Arr_Helicopters[count].name;
		}
	}

	public virtual void StoreUI()
	{
		GUI.DrawTexture(new Rect(w * 0.84f, h * 0.04f, w * 0.07f, w * 0.07f), GunTex);
		// Weapon icons follow the chosen aircraft in PlayerHelicopter, not the one being browsed,
		// since the store's Prev/Next leave that value alone. Gun is always shown, rockets for
		// gunship or Mi-24, missiles and bombs for F-16 or Mi-24, and the big missile for Mi-24
		// only.
		if (AppLevelData.PlayerHelicopter == AppLevelData.GUNSHIP_HELI_KEY || AppLevelData.PlayerHelicopter == AppLevelData.MI24_HELI_KEY)
		{
			GUI.DrawTexture(new Rect(w * 0.74f, h * 0.04f, w * 0.07f, w * 0.07f), RocketsTex);
		}
		if (AppLevelData.PlayerHelicopter == AppLevelData.F16_HELI_KEY || AppLevelData.PlayerHelicopter == AppLevelData.MI24_HELI_KEY)
		{
			GUI.DrawTexture(new Rect(w * 0.8f, h * 0.19f, w * 0.07f, w * 0.07f), MissilesTex);
			GUI.DrawTexture(new Rect(w * 0.9f, h * 0.19f, w * 0.07f, w * 0.07f), DropBombsTex);
		}
		if (AppLevelData.PlayerHelicopter == AppLevelData.MI24_HELI_KEY)
		{
			GUI.DrawTexture(new Rect(w * 0.76f, h * 0.34f, w * 0.07f, w * 0.07f), BigMissileTex);
		}
		// Panel 0.65w wide, centred horizontally and ending 0.01w above the bottom edge. The
		// labels inside are positioned relative to this group.
		Rect position = new Rect(w * 0.5f - w * 0.325f, h - w * 0.19f, w * 0.65f, w * 0.18f);
		GUI.BeginGroup(position);
		GUI.DrawTexture(new Rect(0f, 0f, position.width, position.height), DetailsBgTex);
		TextGUIStyle.normal.textColor = new Color(0.93f, 0.77f, 0.32f, 1f);
		TextGUIStyle.fontSize = AppLevelData.GetFontSize(33);
		GUI.Label(new Rect(position.width * 0.1f, position.height * 0.1f, position.width, position.height), "Top Speed: \nRange: \nWeight: \nLength: \nWingspan: \nEngine: \nFirst Flight:", TextGUIStyle);
		TextGUIStyle.normal.textColor = Color.white;
		TextGUIStyle.normal.textColor = new Color(0.93f, 0.77f, 0.32f, 1f);
		TextGUIStyle.normal.textColor = Color.red;
		TextGUIStyle.normal.textColor = Color.white;
		GUI.EndGroup();
		// Marks locked aircraft. Example: with 2 unlocked, count 2 gives 3 > 2, so the lock icon
		// is drawn.
		if (count + 1 > UnlockedHelicopter)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.36f, Screen.width * 0.2f, Screen.width * 0.2f), LockedTex);
		}
		if (count != 0 && GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, PrevGUIStyle))
		{
			if (count > 0)
			{
				count--;
			}
			for (int i = 0; i < Arr_Helicopters.Length; i++)
			{
				if (i != count)
				{
					Arr_Helicopters[i].SetActive(false);
				}
			}
		}
		// Unlike the main menu, the store may browse every model, locked ones included, and never
		// changes PlayerHelicopter.
		if (count != Arr_Helicopters.Length - 1 && GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, NextGUIStyle))
		{
			if (count < 3)
			{
				count++;
			}
			for (int j = 0; j < Arr_Helicopters.Length; j++)
			{
				if (j != count)
				{
					Arr_Helicopters[j].SetActive(false);
				}
			}
		}
	}

	public virtual void ExitDialog()
	{
		// Covers the whole screen first so the dialog sits on a backdrop and the menu behind it is
		// not drawn.
		GUI.DrawTexture(new Rect(0f, 0f, w, h), DialogBgTex);
		GUI.BeginGroup(DialogBoxRect);
		GUI.DrawTexture(new Rect(0f, 0f, DialogBoxRect.width, DialogBoxRect.height), DialogBoxTex);
		GUI.DrawTexture(new Rect(0f, DialogBoxRect.height * 0.15f, DialogBoxRect.width, DialogBoxRect.width * 0.04f), ExitTex);
		if (GUI.Button(new Rect(DialogBoxRect.width * 0.25f, DialogBoxRect.height * 0.5f, DialogBoxRect.width * 0.2f, DialogBoxRect.width * 0.1f), string.Empty, YesBtnStyle))
		{
			// Application.Quit has no effect in the editor; it ends a built player.
			Application.Quit();
		}
		if (GUI.Button(new Rect(DialogBoxRect.width * 0.53f, DialogBoxRect.height * 0.5f, DialogBoxRect.width * 0.2f, DialogBoxRect.width * 0.1f), string.Empty, NoBtnStyle))
		{
			showMainMenu = true;
			showExit = false;
			// The store may have been browsing another aircraft: the main menu shows the chosen one.
			Arr_Helicopters[count].SetActive(false);
			count = Array.FindIndex(Arr_Helicopters, helicopter => helicopter.name == AppLevelData.PlayerHelicopter);
		}
		GUI.EndGroup();
	}
}
