/*
 * Runs the game's front-end scene: an animated main menu with a carousel of the unlocked aircraft,
 * a store screen that pages through every aircraft and unlocks them, and an exit confirmation.
 * Start seeds PlayerPrefs on first launch, builds the list of locked indices and lays out the
 * buttons. OnGUI then picks one of the three screens on each pass from the showMainMenu and
 * showExit flags. The field count is the shared index into Arr_Helicopters and into the rows of
 * HelicopterDesc; handlers that change it deactivate the other aircraft objects, and Update
 * re-activates the object at count every frame. Unlock state and both currencies live in
 * PlayerPrefs, and the chosen aircraft is published through AppLevelData.PlayerHelicopter.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ad : MonoBehaviour
{
    /// <summary>
    /// Screen width and height in pixels, cached once in Start. Most layout rectangles are
    /// fractions of these, so a resolution change after Start is not picked up.
    /// </summary>
    private int w;

    private int h;

    /// <summary>
    /// Main-menu buttons whose positions LeanTween animates. They start off-screen and slide in on
    /// the first main-menu pass.
    /// </summary>
    private LTRect PlayBtnRect;

    private LTRect StoreBtnRect;

    private LTRect ShareBtnRect;

    private LTRect MoreBtnRect;

    private LTRect SoundBtnRect;

    private Rect playRect;

    private Rect storeRect;

    private Rect shareRect;

    private Rect moreRect;

    /// <summary>
    /// Highlight flags for the five main-menu buttons: false draws the Off texture and true the On
    /// one. Start and the store's Back button reset them all to false.
    /// </summary>
    private bool SoundCheck;

    private Texture2D SoundOff;

    private Texture2D SoundOn;

    private bool ShareCheck;

    private Texture2D ShareOff;

    private Texture2D ShareOn;

    private bool storeCheck;

    private Texture2D storeOff;

    private Texture2D storeOn;

    private bool playCheck;

    private Texture2D playOff;

    private Texture2D playOn;

    private bool moreCheck;

    private Texture2D moreOff;

    private Texture2D moreOn;

    public GUIStyle TextStyle;

    public GUIStyle PlayGUIStyle;

    public GUIStyle StoreGUIStyle;

    public GUIStyle MoreGUIStyle;

    public GUIStyle ShareGUIStyle;

    public GUIStyle SoundGUIStyle;

    public GUIStyle NextGUIStyle;

    public GUIStyle PrevGUIStyle;

    public AudioClip ClickSound;

    /// <summary>
    /// Together with showExit this selects the screen in OnGUI: showMainMenu true shows the main
    /// menu; false with showExit true shows the exit dialog; both false show the store.
    /// </summary>
    private bool showMainMenu;

    private bool showExit;

    private float Timer;

    private float Timer_Delay;

    private AppLevelData AppLDATA;

    /// <summary>
    /// Set on the first main-menu pass so the slide-in tweens start only once per scene load.
    /// </summary>
    private bool animated;

    /// <summary>
    /// Tracks whether audio is unpaused; the sound button flips it together with
    /// AudioListener.pause.
    /// </summary>
    private bool IsSoundOn;

    public GUIStyle BackBtnGUIStyle;

    public GUIStyle TextGUIStyle;

    private Texture2D MissilesTex;

    private Texture2D RocketsTex;

    private Texture2D GunTex;

    private Texture2D DropBombsTex;

    private Texture2D BigMissileTex;

    private Texture2D DetailsBgTex;

    /// <summary>
    /// Text per aircraft, with the row equal to the index in Arr_Helicopters. Column 0 is the title
    /// and column 1 the description. Column 2 holds the three newline-separated values shown beside
    /// the speed, range and weight labels, and column 3 the two values beside length and engine.
    /// </summary>
    public string[,] HelicopterDesc;

    /// <summary>
    /// Centred exit-dialog box computed in PositionsAndTextureLoaded. Its height is taken from the
    /// screen width, so the box keeps a 2:1 shape.
    /// </summary>
    private Rect DialogBoxRect;

    private Texture2D DialogBgTex;

    private Texture2D ExitTex;

    public GUIStyle YesBtnStyle;

    public GUIStyle NoBtnStyle;

    /// <summary>
    /// Index of the aircraft currently shown. The main-menu arrows keep it on unlocked aircraft,
    /// while the store's arrows let it point at locked ones.
    /// </summary>
    private int count;

    /// <summary>
    /// Aircraft objects, one per store slot. Start and the hard-coded wrap value 4 assume five of
    /// them, and each object's name doubles as its PlayerPrefs unlock key.
    /// </summary>
    public GameObject[] Arr_Helicopters;

    /// <summary>
    /// Boxed int indices into Arr_Helicopters whose unlock key read 0 at Start. Purchases remove
    /// entries, so the list mirrors PlayerPrefs for this scene.
    /// </summary>
    public ArrayList LockedArray;

    public GUIStyle LockedTex;

    public GUIStyle ShareToUnLockedTex;

    /// <summary>
    /// Being static, this survives scene reloads within one run, so the interstitial appears only
    /// the first time this menu starts.
    /// </summary>
    [NonSerialized]
    public static bool showInterstitialOnce = true;

    /// <summary>
    /// Sets defaults before Start; HelicopterDesc is sized for five aircraft with four text columns
    /// each.
    /// </summary>
    public ad()
    {
        this.Timer_Delay = 1f;
        this.IsSoundOn = true;
        this.HelicopterDesc = new string[5, 4];
    }

    /// <summary>
    /// Prepares the scene once: ads, first-launch PlayerPrefs seeding, the locked list, the
    /// initially visible aircraft and all button layout. PositionsAndTextureLoaded must run after w
    /// and h are set here, since DialogBoxRect is computed from them.
    /// </summary>
    public virtual void Start()
    {
        AdsManager.SharedObject().HideBanner();
        if (ad.showInterstitialOnce)
        {
            AdsManager.SharedObject().ShowInterstitialAd();
            ad.showInterstitialOnce = false;
        }
        this.w = Screen.width;
        this.h = Screen.height;
        this.AppLDATA = AppLevelData.GetInstance();
        this.LockedArray = new ArrayList();
        this.showMainMenu = true;
        this.showExit = false;
        this.count = 0;
        this.TextStyle.fontSize = AppLevelData.GetFontSize(34);
        // GetInt returns 0 for a missing key, so this branch runs on the first launch only;
        // afterwards FirstStart is 1. It marks only the Gunship key as unlocked and zeroes both
        // currencies.
        if (PlayerPrefs.GetInt("FirstStart") == 0)
        {
            PlayerPrefs.SetInt("Gunship", 1);
            PlayerPrefs.SetInt("BlackHawk", 0);
            PlayerPrefs.SetInt("Mi24", 0);
            PlayerPrefs.SetInt("Tiger", 0);
            PlayerPrefs.SetInt("F16", 0);
            PlayerPrefs.SetInt("FirstStart", 1);
            PlayerPrefs.SetInt("TotalDoller", 0);
            PlayerPrefs.SetInt("TotalCoins", 0);
            PlayerPrefs.Save();
        }
        // Reads each aircraft's unlock flag under its object name. A name with no stored key also
        // reads 0 and so counts as locked.
        for (int i = 0; i < 5; i++)
        {
            if (PlayerPrefs.GetInt(this.Arr_Helicopters[i].name) == 0)
            {
                this.LockedArray.Add(i);
            }
        }
        // Hides every aircraft except index 0; Update activates the object at count on the next
        // frame.
        for (int j = 0; j < this.Arr_Helicopters.Length; j++)
        {
            if (j != this.count)
            {
                this.Arr_Helicopters[j].SetActive(false);
            }

        }
        AppLevelData.PlayerHelicopter = this.Arr_Helicopters[this.count].name;
        this.PositionsAndTextureLoaded();
        this.HelicopterDetails();
        // The four side buttons start a quarter screen past the left or right edge, and Play
        // starts below the bottom. For w = 1280 the More button begins at x = -320, and MainMenu
        // tweens it to x = 25.6. More and Share share a start rectangle, as do Sound and Store;
        // each pair separates only when tweened.
        this.MoreBtnRect = new LTRect(this.w * -0.25f, this.h * 0.78f, this.w * 0.13f, this.h * 0.18f);
        this.ShareBtnRect = new LTRect(this.w * -0.25f, this.h * 0.78f, this.w * 0.13f, this.h * 0.18f);
        this.PlayBtnRect = new LTRect(this.w * 0.36f, this.h * 1.25f, this.w * 0.29f, this.h * 0.17f);
        this.SoundBtnRect = new LTRect(this.w * 1.25f, this.h * 0.78f, this.w * 0.13f, this.h * 0.18f);
        this.StoreBtnRect = new LTRect(this.w * 1.25f, this.h * 0.78f, this.w * 0.13f, this.h * 0.18f);
        this.moreRect = new Rect(this.w * 0.02f, this.h * 0.1f, this.w * 0.08f, this.h * 0.12f);
        this.shareRect = new Rect(this.w * 0.16f, this.h * 0.1f, this.w * 0.08f, this.h * 0.12f);
        this.playRect = new Rect(this.w * 0.35f, this.h * 0.32f, this.w * 0.15f, this.h * 0.15f);
        this.storeRect = new Rect(this.w * 0.85f, this.h * 0.03f, this.w * 0.15f, this.h * 0.15f);
        this.SoundCheck = false;
        this.ShareCheck = false;
        this.storeCheck = false;
        this.playCheck = false;
        this.moreCheck = false;
    }

    /// <summary>
    /// Runs every frame. Re-activating the aircraft at count is what makes a new count visible,
    /// because the Prev and Next handlers in StoreUI only deactivate the others.
    /// </summary>
    public virtual void Update()
    {
        this.Arr_Helicopters[this.count].SetActive(true);
        // Escape opens the exit dialog from either the main menu or the store.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.showMainMenu = false;
            this.showExit = true;
        }
    }

    /// <summary>
    /// Immediate-mode GUI calls this several times per frame, and exactly one screen method is
    /// drawn on each pass, chosen by the two flags.
    /// </summary>
    public virtual void OnGUI()
    {
        if (this.showMainMenu)
        {
            this.MainMenu();
        }
        else if (!this.showMainMenu && this.showExit)
        {
            this.ExitDialog();
        }
        else
        {
            this.StoreUI();
        }
    }

    /// <summary>
    /// Draws the main menu: both balances, five image buttons, and arrows that step only between
    /// unlocked aircraft. Each arrow press updates AppLevelData.PlayerHelicopter, so the aircraft
    /// shown when Play is pressed is the one carried into the next scene.
    /// </summary>
    public virtual void MainMenu()
    {
        GUI.Label(new Rect(this.w * 0.72f, this.h * 0.05f, this.w * 0.2f, this.h * 0.2f), "Total Dollers $" + PlayerPrefs.GetInt("TotalDoller"), this.TextStyle);
        GUI.Label(new Rect(this.w * 0.72f, this.h * 0.1f, this.w * 0.2f, this.h * 0.2f), "Total Coins: " + PlayerPrefs.GetInt("TotalCoins"), this.TextStyle);
        // Draws the On or Off image under each button's rectangle; the clickable buttons are drawn
        // afterwards with their own GUIStyles.
        if (!this.SoundCheck)
        {
            GUI.DrawTexture(this.SoundBtnRect.rect, this.SoundOff);
        }
        else
        {
            GUI.DrawTexture(this.SoundBtnRect.rect, this.SoundOn);
        }
        if (!this.ShareCheck)
        {
            GUI.DrawTexture(this.ShareBtnRect.rect, this.ShareOff);
        }
        else
        {
            GUI.DrawTexture(this.ShareBtnRect.rect, this.ShareOn);
        }
        if (!this.storeCheck)
        {
            GUI.DrawTexture(this.StoreBtnRect.rect, this.storeOff);
        }
        else
        {
            GUI.DrawTexture(this.StoreBtnRect.rect, this.storeOn);
        }
        if (!this.playCheck)
        {
            GUI.DrawTexture(this.PlayBtnRect.rect, this.playOff);
        }
        else
        {
            GUI.DrawTexture(this.PlayBtnRect.rect, this.playOn);
        }
        if (!this.moreCheck)
        {
            GUI.DrawTexture(this.MoreBtnRect.rect, this.moreOff);
        }
        else
        {
            GUI.DrawTexture(this.MoreBtnRect.rect, this.moreOn);
        }
        // Starts the slide-in tweens once, and each tween keeps the axis it does not move. For
        // example, Play keeps its x and drops from 1.25h to 0.65h over one second with an ease-out
        // curve. Since animated is never cleared, returning from the store shows the buttons
        // already in place.
        if (!this.animated)
        {
            this.animated = true;
            LeanTween.move(this.MoreBtnRect, new Vector2(this.w * 0.02f, this.MoreBtnRect.y), 1f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.move(this.ShareBtnRect, new Vector2(this.w * 0.16f, this.ShareBtnRect.y), 1f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.move(this.PlayBtnRect, new Vector2(this.PlayBtnRect.x, this.h * 0.65f), 1f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.move(this.SoundBtnRect, new Vector2(this.w * 0.71f, this.SoundBtnRect.y), 1f).setEase(LeanTweenType.easeOutQuad);
            LeanTween.move(this.StoreBtnRect, new Vector2(this.w * 0.85f, this.StoreBtnRect.y), 1f).setEase(LeanTweenType.easeOutQuad);
        }
        // Loads the selection scene; AppLevelData.PlayerHelicopter already holds the aircraft
        // shown in the carousel.
        if (GUI.Button(this.PlayBtnRect.rect, string.Empty, this.PlayGUIStyle))
        {
            base.audio.PlayOneShot(this.ClickSound);
            Application.LoadLevel("SelectionMenu");
        }
        if (GUI.Button(this.StoreBtnRect.rect, string.Empty, this.StoreGUIStyle))
        {
            base.audio.PlayOneShot(this.ClickSound);
            // Hides the current aircraft and resets the store to index 0, which becomes the chosen
            // aircraft, as the main menu shows it on the way back. The store then pages through every
            // aircraft, locked ones included.
            this.Arr_Helicopters[this.count].SetActive(false);
            this.count = 0;
            AppLevelData.PlayerHelicopter = this.Arr_Helicopters[this.count].name;
            // With showExit still false, clearing this makes OnGUI draw StoreUI from the next pass
            // on.
            this.showMainMenu = false;
        }
        if (GUI.Button(this.ShareBtnRect.rect, string.Empty, this.ShareGUIStyle))
        {
            base.audio.PlayOneShot(this.ClickSound);
            SocialNetworks.ShareURL("Gunship Heli Air Attack", "https://play.google.com/store/apps/details?id=com.talnovia.gunshipheliairattack");
        }
        if (GUI.Button(this.MoreBtnRect.rect, string.Empty, this.MoreGUIStyle))
        {
            base.audio.PlayOneShot(this.ClickSound);
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Lanrerel+Games+3D");
        }
        // Toggles AudioListener.pause, which pauses all scene audio, and swaps the sound button's
        // background texture.
        if (GUI.Button(this.SoundBtnRect.rect, string.Empty, this.SoundGUIStyle))
        {
            base.audio.PlayOneShot(this.ClickSound);
            if (this.IsSoundOn)
            {
                this.IsSoundOn = false;
                AudioListener.pause = true;
                this.SoundGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/sound_on");
            }
            else
            {
                this.IsSoundOn = true;
                AudioListener.pause = false;
                this.SoundGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/sound_off");
            }
        }
        // Because && short-circuits, the Prev button is not drawn at all on index 0. A press steps
        // down and keeps stepping while the index is locked; with locked {1, 3} and count 2, one
        // press lands on 0.
        if (this.count != 0 && GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, this.PrevGUIStyle))
        {
            if (this.count > 0)
            {
                this.count--;
            }
            else
            {
                this.count = this.Arr_Helicopters.Length;
            }
            while (this.islocked(this.count))
            {
                if (this.count > 0)
                {
                    this.count--;
                }
                else
                {
                    this.count = 4;
                }
            }
            // Shows only the new selection, hides the rest, then publishes its name as the chosen
            // aircraft.
            for (int i = 0; i < this.Arr_Helicopters.Length; i++)
            {
                if (i != this.count)
                {
                    this.Arr_Helicopters[i].SetActive(false);
                }
                else
                {
                    this.Arr_Helicopters[i].SetActive(true);
                }
            }
            AppLevelData.PlayerHelicopter = this.Arr_Helicopters[this.count].name;
        }
        // The Next button is hidden on the last unlocked aircraft, wherever the locked ones sit.
        // Index 0 is unlocked, so the search stops there at the latest.
        int lastUnlocked = this.Arr_Helicopters.Length - 1;
        // Walks down from the last index past locked slots. With locked {3, 4} it stops at 2, so
        // Next disappears once the carousel reaches index 2.
        while (this.islocked(lastUnlocked))
        {
            lastUnlocked--;
        }
        // Next steps up, wraps from 4 back to 0, and skips locked slots. With locked {1, 3} and
        // count 0, it moves to 1, finds it locked and stops at 2.
        if (this.count != lastUnlocked && GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, this.NextGUIStyle))
        {
            if (this.count < 4)
            {
                this.count++;
            }
            else
            {
                this.count = 0;
            }
            while (this.islocked(this.count))
            {
                if (this.count < 4)
                {
                    this.count++;
                }
                else
                {
                    this.count = 0;
                }
            }
            for (int j = 0; j < this.Arr_Helicopters.Length; j++)
            {
                if (j != this.count)
                {
                    this.Arr_Helicopters[j].SetActive(false);
                }
                else
                {
                    this.Arr_Helicopters[j].SetActive(true);
                }
            }
            AppLevelData.PlayerHelicopter = this.Arr_Helicopters[this.count].name;
        }
    }

    /// <summary>
    /// Draws the store for the aircraft at count, locked or not: the balance in the currency its
    /// price uses, weapon icons by rank, a details panel, an unlock button while it is locked, and
    /// arrows. The store never changes PlayerHelicopter, which stays at index 0 as set on entry.
    /// </summary>
    public virtual void StoreUI()
    {
        // Indices 1 and 2 are priced in dollars and index 4 in coins, so only that balance is
        // shown; indices 0 and 3 show neither.
        if (this.count == 1 || this.count == 2)
        {
            GUI.Label(new Rect(this.w * 0.72f, this.h * 0.05f, this.w * 0.2f, this.h * 0.2f), "Total Dollers $" + PlayerPrefs.GetInt("TotalDoller"), this.TextStyle);
        }
        else if (this.count == 4)
        {
            GUI.Label(new Rect(this.w * 0.72f, this.h * 0.05f, this.w * 0.2f, this.h * 0.2f), "Total Coins: " + PlayerPrefs.GetInt("TotalCoins"), this.TextStyle);
        }
        // The icon count grows with the rank stored in AppLevelData.HelicoptersRank under the
        // aircraft's name: rank 1 shows two icons, rank 2 three, rank 3 four, and ranks 4 and 5
        // five. Equals(object, object) compares boxed values, so a stored int matches the int
        // literal.
        if (Equals(AppLevelData.HelicoptersRank[this.Arr_Helicopters[this.count].name], 1))
        {
            GUI.DrawTexture(new Rect(this.w * 0.71f, this.h * 0.81f, this.w * 0.1f, this.h * 0.11f), this.RocketsTex);
            GUI.DrawTexture(new Rect(this.w * 0.82f, this.h * 0.81f, this.w * 0.1f, this.h * 0.11f), this.GunTex);
        }
        else if (Equals(AppLevelData.HelicoptersRank[this.Arr_Helicopters[this.count].name], 2))
        {
            GUI.DrawTexture(new Rect(this.w * 0.655f, this.h * 0.81f, this.w * 0.1f, this.h * 0.11f), this.DropBombsTex);
            GUI.DrawTexture(new Rect(this.w * 0.765f, this.h * 0.81f, this.w * 0.1f, this.h * 0.11f), this.RocketsTex);
            GUI.DrawTexture(new Rect(this.w * 0.875f, this.h * 0.81f, this.w * 0.1f, this.h * 0.11f), this.GunTex);
        }
        else if (Equals(AppLevelData.HelicoptersRank[this.Arr_Helicopters[this.count].name], 3))
        {
            GUI.DrawTexture(new Rect(this.w * 0.765f, this.h * 0.76f, this.w * 0.1f, this.h * 0.11f), this.MissilesTex);
            GUI.DrawTexture(new Rect(this.w * 0.655f, this.h * 0.88f, this.w * 0.1f, this.h * 0.11f), this.DropBombsTex);
            GUI.DrawTexture(new Rect(this.w * 0.765f, this.h * 0.88f, this.w * 0.1f, this.h * 0.11f), this.RocketsTex);
            GUI.DrawTexture(new Rect(this.w * 0.875f, this.h * 0.88f, this.w * 0.1f, this.h * 0.11f), this.GunTex);
        }
        else if (Equals(AppLevelData.HelicoptersRank[this.Arr_Helicopters[this.count].name], 4) || Equals(AppLevelData.HelicoptersRank[this.Arr_Helicopters[this.count].name], 5))
        {
            GUI.DrawTexture(new Rect(this.w * 0.71f, this.h * 0.76f, this.w * 0.1f, this.h * 0.11f), this.MissilesTex);
            GUI.DrawTexture(new Rect(this.w * 0.82f, this.h * 0.76f, this.w * 0.1f, this.h * 0.11f), this.BigMissileTex);
            GUI.DrawTexture(new Rect(this.w * 0.655f, this.h * 0.88f, this.w * 0.1f, this.h * 0.11f), this.DropBombsTex);
            GUI.DrawTexture(new Rect(this.w * 0.765f, this.h * 0.88f, this.w * 0.1f, this.h * 0.11f), this.RocketsTex);
            GUI.DrawTexture(new Rect(this.w * 0.875f, this.h * 0.88f, this.w * 0.1f, this.h * 0.11f), this.GunTex);
        }
        // All four values of Back's rectangle are sized from the width. A press returns to the
        // main menu at index 0, the aircraft chosen on entry, and clears the highlight flags.
        if (GUI.Button(new Rect(this.w * 0.05f, this.w * 0.025f, this.w * 0.25f, this.w * 0.075f), string.Empty, this.BackBtnGUIStyle))
        {
            this.showMainMenu = true;
            this.Arr_Helicopters[this.count].SetActive(false);
            this.count = 0;
            this.SoundCheck = false;
            this.ShareCheck = false;
            this.storeCheck = false;
            this.playCheck = false;
            this.moreCheck = false;
        }
        // Inside BeginGroup, rectangles are relative to detailsRect, so the panel's contents are
        // laid out as fractions of the panel's own size.
        Rect detailsRect = new Rect(this.w * 0.02f, this.h * 0.73f, this.w * 0.62f, this.h * 0.25f);
        GUI.BeginGroup(detailsRect);
        GUI.DrawTexture(new Rect(0, 0, detailsRect.width, detailsRect.height), this.DetailsBgTex);
        // TextGUIStyle is one shared style that is re-set before each label, so the order of these
        // assignments decides each label's size and colour.
        this.TextGUIStyle.fontSize = AppLevelData.GetFontSize(33);
        this.TextGUIStyle.normal.textColor = new Color(0.03f, 0.74f, 0.01f, 1f);
        GUI.Label(new Rect(detailsRect.width * 0.01f, detailsRect.height * 0.07f, detailsRect.width, detailsRect.height), this.HelicopterDesc[this.count, 0], this.TextGUIStyle);
        this.TextGUIStyle.fontSize = AppLevelData.GetFontSize(46);
        this.TextGUIStyle.normal.textColor = Color.white;
        GUI.Label(new Rect(detailsRect.width * 0.02f, detailsRect.height * 0.21f, detailsRect.width * 0.45f, detailsRect.height), this.HelicopterDesc[this.count, 1], this.TextGUIStyle);
        this.TextGUIStyle.normal.textColor = new Color(0.03f, 0.7f, 0.01f, 1f);
        // The label column and its value column (HelicopterDesc column 2 or 3) share the same top
        // and line breaks, so each value lines up with its label row.
        GUI.Label(new Rect(detailsRect.width * 0.02f, detailsRect.height * 0.5f, detailsRect.width, detailsRect.height), "Top Speed: \nRange: \nWeight: ", this.TextGUIStyle);
        GUI.Label(new Rect(detailsRect.width * 0.51f, detailsRect.height * 0.5f, detailsRect.width, detailsRect.height), "Length: \nEngine: \n", this.TextGUIStyle);
        this.TextGUIStyle.normal.textColor = Color.white;
        GUI.Label(new Rect(detailsRect.width * 0.25f, detailsRect.height * 0.5f, detailsRect.width, detailsRect.height), this.HelicopterDesc[this.count, 2], this.TextGUIStyle);
        GUI.Label(new Rect(detailsRect.width * 0.73f, detailsRect.height * 0.5f, detailsRect.width, detailsRect.height), this.HelicopterDesc[this.count, 3], this.TextGUIStyle);
        // Price captions appear only while the aircraft at count is still locked under its
        // PlayerPrefs key. fontStyle is not reset at the end, so the Bold or Normal set in these
        // branches carries over to labels drawn on later passes.
        if (PlayerPrefs.GetInt("BlackHawk") == 0 && this.count == 1)
        {
            this.TextGUIStyle.fontStyle = FontStyle.Bold;
            this.TextGUIStyle.fontSize = AppLevelData.GetFontSize(26);
            this.TextGUIStyle.normal.textColor = new Color(0.89f, 0.57f, 0.2f);
            GUI.Label(new Rect(detailsRect.width * 0.51f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "Price: ", this.TextGUIStyle);
            this.TextGUIStyle.normal.textColor = Color.white;
            GUI.Label(new Rect(detailsRect.width * 0.73f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "$500", this.TextGUIStyle);
        }
        if (PlayerPrefs.GetInt("Mi24") == 0 && this.count == 2)
        {
            this.TextGUIStyle.fontStyle = FontStyle.Normal;
            this.TextGUIStyle.fontSize = AppLevelData.GetFontSize(26);
            this.TextGUIStyle.normal.textColor = new Color(0.89f, 0.57f, 0.2f);
            GUI.Label(new Rect(detailsRect.width * 0.51f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "Price: ", this.TextGUIStyle);
            this.TextGUIStyle.normal.textColor = Color.white;
            GUI.Label(new Rect(detailsRect.width * 0.73f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "$1000", this.TextGUIStyle);
        }
        if (PlayerPrefs.GetInt("Tiger") == 0 && this.count == 3)
        {
            this.TextGUIStyle.fontStyle = FontStyle.Normal;
            this.TextGUIStyle.fontSize = AppLevelData.GetFontSize(26);
            this.TextGUIStyle.normal.textColor = new Color(0.89f, 0.57f, 0.2f);
            GUI.Label(new Rect(detailsRect.width * 0.51f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "Price: ", this.TextGUIStyle);
            // This Button only shows the word Share as the price; its return value is not read,
            // and the unlock goes through the large button below.
            GUI.Button(new Rect(detailsRect.width * 0.73f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "Share ", this.TextGUIStyle);
        }
        if (PlayerPrefs.GetInt("F16") == 0 && this.count == 4)
        {
            this.TextGUIStyle.fontStyle = FontStyle.Bold;
            this.TextGUIStyle.fontSize = AppLevelData.GetFontSize(26);
            this.TextGUIStyle.normal.textColor = new Color(0.89f, 0.57f, 0.2f);
            GUI.Label(new Rect(detailsRect.width * 0.51f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "Price: ", this.TextGUIStyle);
            this.TextGUIStyle.normal.textColor = Color.white;
            GUI.Label(new Rect(detailsRect.width * 0.73f, detailsRect.height * 0.75f, detailsRect.width, detailsRect.height), "1000 Coins", this.TextGUIStyle);
        }
        GUI.EndGroup();
        // The unlock buttons form an else-if chain, and since each needs a different count, at
        // most one is drawn per pass. The purchase is checked only on click. With 700 dollars, a
        // press on index 1 leaves 200, sets the BlackHawk key to 1, and removes index 1 from
        // LockedArray so the main-menu arrows can reach it.
        if (PlayerPrefs.GetInt("BlackHawk") == 0 && this.count == 1 && GUI.Button(new Rect((float)((float)Screen.width * 0.4f), (float)((float)Screen.height * 0.35f), (float)((float)Screen.width * 0.18f), (float)((float)Screen.height * 0.26f)), string.Empty, this.LockedTex))
        {
            if (PlayerPrefs.GetInt("TotalDoller") >= 500)
            {
                PlayerPrefs.SetInt("TotalDoller", PlayerPrefs.GetInt("TotalDoller") - 500);
                PlayerPrefs.SetInt("BlackHawk", 1);
                PlayerPrefs.Save();
                // RemoveAt(IndexOf(count)) keeps LockedArray in step with the key set just above.
                // That literal key and the object name Start read for this index must be the same.
                this.LockedArray.RemoveAt(this.LockedArray.IndexOf(this.count));
            }
        }
        else if (PlayerPrefs.GetInt("Mi24") == 0 && this.count == 2 && GUI.Button(new Rect((float)((float)Screen.width * 0.4f), (float)((float)Screen.height * 0.35f), (float)((float)Screen.width * 0.18f), (float)((float)Screen.height * 0.26f)), string.Empty, this.LockedTex))
        {
            if (PlayerPrefs.GetInt("TotalDoller") >= 1000)
            {
                PlayerPrefs.SetInt("TotalDoller", PlayerPrefs.GetInt("TotalDoller") - 1000);
                PlayerPrefs.SetInt("Mi24", 1);
                PlayerPrefs.Save();
                this.LockedArray.RemoveAt(this.LockedArray.IndexOf(this.count));
            }
        }
        else if (PlayerPrefs.GetInt("Tiger") == 0 && this.count == 3 && GUI.Button(new Rect((float)((float)Screen.width * 0.4f), (float)((float)Screen.height * 0.35f), (float)((float)Screen.width * 0.18f), (float)((float)Screen.height * 0.26f)), string.Empty, this.ShareToUnLockedTex))
        {
            SocialNetworks.ShareURL("Gunship Heli Air Attack", "https://play.google.com/store/apps/details?id=com.talnovia.gunshipheliairattack");
            PlayerPrefs.SetInt("Tiger", 1);
            PlayerPrefs.Save();
            this.LockedArray.RemoveAt(this.LockedArray.IndexOf(this.count));
        }
        else if (PlayerPrefs.GetInt("F16") == 0 && this.count == 4 && GUI.Button(new Rect((float)((float)Screen.width * 0.4f), (float)((float)Screen.height * 0.35f), (float)((float)Screen.width * 0.18f), (float)((float)Screen.height * 0.26f)), string.Empty, this.LockedTex) && PlayerPrefs.GetInt("TotalCoins") >= 1000)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 1000);
            PlayerPrefs.SetInt("F16", 1);
            PlayerPrefs.Save();
            this.LockedArray.RemoveAt(this.LockedArray.IndexOf(this.count));
        }
        // Store arrows move one index at a time without skipping locked slots, and Next hides at
        // the last index. Only the other objects are deactivated here; Update activates the new
        // one.
        if (this.count != 0 && GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, this.PrevGUIStyle))
        {
            if (this.count > 0)
            {
                this.count--;
            }
            for (int i = 0; i < this.Arr_Helicopters.Length; i++)
            {
                if (i != this.count)
                {
                    this.Arr_Helicopters[i].SetActive(false);
                }
            }
        }
        if (this.count != this.Arr_Helicopters.Length - 1 && GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, this.NextGUIStyle))
        {
            if (this.count < 4)
            {
                this.count++;
            }
            for (int j = 0; j < this.Arr_Helicopters.Length; j++)
            {
                if (j != this.count)
                {
                    this.Arr_Helicopters[j].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Covers the whole screen with DialogBgTex, then draws the exit box and its two buttons in
    /// box-relative coordinates. Yes quits the application; No returns to the main menu.
    /// </summary>
    public virtual void ExitDialog()
    {
        GUI.DrawTexture(new Rect(0, 0, this.w, this.h), this.DialogBgTex);
        GUI.BeginGroup(this.DialogBoxRect);
        GUI.DrawTexture(new Rect(0, 0, this.DialogBoxRect.width, this.DialogBoxRect.height), this.ExitTex);
        // Both buttons are sized from the box width, 0.2 by 0.1, which gives them a 2:1 shape.
        if (GUI.Button(new Rect(this.DialogBoxRect.width * 0.25f, this.DialogBoxRect.height * 0.5f, this.DialogBoxRect.width * 0.2f, this.DialogBoxRect.width * 0.1f), string.Empty, this.YesBtnStyle))
        {
            Application.Quit();
        }
        if (GUI.Button(new Rect(this.DialogBoxRect.width * 0.53f, this.DialogBoxRect.height * 0.5f, this.DialogBoxRect.width * 0.2f, this.DialogBoxRect.width * 0.1f), string.Empty, this.NoBtnStyle))
        {
            this.showMainMenu = true;
            this.showExit = false;
            // The store may have been browsing another aircraft: the main menu shows the chosen one.
            this.Arr_Helicopters[this.count].SetActive(false);
            this.count = Array.FindIndex(this.Arr_Helicopters, helicopter => helicopter.name == AppLevelData.PlayerHelicopter);
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// Loads every menu texture from Resources by path into the GUIStyles and texture fields; each
    /// hover and active state shares the On image. It needs w and h already set, since it also
    /// computes DialogBoxRect.
    /// </summary>
    public virtual void PositionsAndTextureLoaded()
    {
        this.PlayGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/play_off");
        this.StoreGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/store_off");
        this.MoreGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/more_off");
        this.ShareGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/share_off");
        this.SoundGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/sound_off");
        this.NextGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/Next_off");
        this.NextGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/Next_on");
        this.NextGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/Next_on");
        this.PrevGUIStyle.normal.background = (Texture2D)Resources.Load("MainMenu/Prev_off");
        this.PrevGUIStyle.hover.background = (Texture2D)Resources.Load("MainMenu/Prev_on");
        this.PrevGUIStyle.active.background = (Texture2D)Resources.Load("MainMenu/Prev_on");
        this.SoundOff = (Texture2D)Resources.Load("MainMenu/sound_off");
        this.SoundOn = (Texture2D)Resources.Load("MainMenu/sound_on");
        this.ShareOff = (Texture2D)Resources.Load("MainMenu/share_off");
        this.ShareOn = (Texture2D)Resources.Load("MainMenu/share_on");
        this.storeOff = (Texture2D)Resources.Load("MainMenu/store_off");
        this.storeOn = (Texture2D)Resources.Load("MainMenu/store_on");
        this.playOff = (Texture2D)Resources.Load("MainMenu/play_off");
        this.playOn = (Texture2D)Resources.Load("MainMenu/play_on");
        this.moreOff = (Texture2D)Resources.Load("MainMenu/more_off");
        this.moreOn = (Texture2D)Resources.Load("MainMenu/more_on");
        this.BackBtnGUIStyle.normal.background = (Texture2D)Resources.Load("SelectionMenu/back_off");
        this.BackBtnGUIStyle.hover.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
        this.BackBtnGUIStyle.active.background = (Texture2D)Resources.Load("SelectionMenu/back_on");
        this.MissilesTex = (Texture2D)Resources.Load("StoreMenu/Missils_icon");
        this.RocketsTex = (Texture2D)Resources.Load("StoreMenu/BigGun_Icons");
        this.GunTex = (Texture2D)Resources.Load("StoreMenu/Gun_Icon");
        this.DropBombsTex = (Texture2D)Resources.Load("StoreMenu/DropBombs_icon");
        this.BigMissileTex = (Texture2D)Resources.Load("StoreMenu/Big_Missile_Icon");
        this.DetailsBgTex = (Texture2D)Resources.Load("StoreMenu/store_dialog");
        this.LockedTex.normal.background = (Texture2D)Resources.Load("StoreMenu/Locklarge");
        this.ShareToUnLockedTex.normal.background = (Texture2D)Resources.Load("StoreMenu/ShareToUnlock");
        // Centred box 0.7w wide and 0.35w high; for a 1280×720 screen that is x 192, y 136 and a
        // size of 896×448.
        this.DialogBoxRect = new Rect(this.w * 0.5f - this.w * 0.35f, this.h * 0.5f - this.w * 0.175f, this.w * 0.7f, this.w * 0.35f);
        this.DialogBgTex = (Texture2D)Resources.Load("GamePlay/dialog_bg");
        this.ExitTex = (Texture2D)Resources.Load("MainMenu/Exit_title");
        this.YesBtnStyle.normal.background = (Texture2D)Resources.Load("MainMenu/tick_off");
        this.YesBtnStyle.hover.background = (Texture2D)Resources.Load("MainMenu/tick_on");
        this.YesBtnStyle.active.background = (Texture2D)Resources.Load("MainMenu/tick_on");
        this.NoBtnStyle.normal.background = (Texture2D)Resources.Load("MainMenu/cross_off");
        this.NoBtnStyle.hover.background = (Texture2D)Resources.Load("MainMenu/cross_on");
        this.NoBtnStyle.active.background = (Texture2D)Resources.Load("MainMenu/cross_on");
    }

    /// <summary>
    /// Fills the five description rows. Row order must follow Arr_Helicopters, since StoreUI
    /// indexes both by count.
    /// </summary>
    public virtual void HelicopterDetails()
    {
        this.HelicopterDesc[0, 0] = "Apache";
        this.HelicopterDesc[0, 1] = "Apache is a four-blade, twin-engine attack helicopter with tailwheel-type \nlanding gear arrangement.";
        this.HelicopterDesc[0, 2] = "293 km/h \n2220 km \n4,218 kg";
        this.HelicopterDesc[0, 3] = "18 \nTurboshaft";
        this.HelicopterDesc[1, 0] = "Black Hawk";
        this.HelicopterDesc[1, 1] = "The Sikorsky UH-60 Black Hawk is a four-bladed,twin-engine, medium-lift \nutility helicopter.";
        this.HelicopterDesc[1, 2] = "294 km/h \n2,220 km \n4,819 kg";
        this.HelicopterDesc[1, 3] = "19.76 m\nT700";
        this.HelicopterDesc[2, 0] = "Mi-24";
        this.HelicopterDesc[2, 1] = "The Mi-24 is a large helicopter gunship, attack helicopter and low-capacity\ntroop transport.";
        this.HelicopterDesc[2, 2] = "332 km/h \n450 km \n8,500 kg";
        this.HelicopterDesc[2, 3] = "17\nLHTEC T800";
        this.HelicopterDesc[3, 0] = "Tiger";
        this.HelicopterDesc[3, 1] = "The Eurocopter Tiger is four-bladed, twin-engined attack helicopter which\nfirst entered service in 2003. In Germany it's known as Tiger.";
        this.HelicopterDesc[3, 2] = "290 km/h \n800 km \n3060 kg";
        this.HelicopterDesc[3, 3] = "16 m \nMTR-390";
        this.HelicopterDesc[4, 0] = "F-16";
        this.HelicopterDesc[4, 1] = "F-16 Fighting Falcon is a single-engine multirole fighter aircraft \noriginally developed by General Dynamics.";
        this.HelicopterDesc[4, 2] = "2175 km/h \n4220 km \n8570 kg";
        this.HelicopterDesc[4, 3] = "15 m \nF110-GE-100";
    }

    /// <summary>
    /// ArrayList.Contains compares with Equals, so the int argument matches the boxed indices
    /// stored in Start.
    /// </summary>
    public virtual bool islocked(int index)
    {
        return this.LockedArray.Contains(index);
    }

    public virtual void Main()
    {
    }
}
