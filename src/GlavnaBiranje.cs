/*
 * Runs the character-choice menu screen. On load it scales the background to the camera aspect,
 * reads the unlock, sound and music settings from PlayerPrefs, and slides the character scrollbar
 * from 1 to 0. When the slide ends it re-enables the characters and starts the first character's
 * intro, which can then show a rate dialog or an interstitial. Each frame, Update handles Escape,
 * snaps the scrollbar toward 0, 0.5 or 1 after a release, and maps a mouse release to a named
 * collider that drives the menu buttons. Purchases, unlocks and the music and sound toggles write
 * the same PlayerPrefs keys that Awake reads on the next load. Character clicks set ButtonManager
 * statics and load the "Loading" scene one second later.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Unity drives this component through Awake, OnEnable, Start, Update and LateUpdate, and other
/// objects call its public methods. Awake must run before Start, because Start reuses the music
/// value that Awake loads.
/// </summary>
public class GlavnaBiranje : MonoBehaviour {

	/// <summary>
	/// Holds the collider name from the first raycast of the latest mouse release. Update compares
	/// it with a second raycast taken at the same point.
	/// </summary>
	private string rez = string.Empty;
	
	public Transform swapCollider;
	public GameObject moreGamesDialog;
	public GameObject quitDialog;
	public GameObject shopDialog;
	public Sound soundHome;
	public GameObject allButtons;
	public DugmiciKomunikacija buttonsFlurry;
    public GameObject aboutDialog;
	public GameObject homeSound;
	public GameObject komunikacija;
	private int clickUlevo = 0;
	private int clickUdesno = 0;
	/// <summary>
	/// Set to 1 after the "dole" triggers have fired and to 0 after the "gore" triggers, so it
	/// tracks which way the three side buttons were last sent.
	/// </summary>
	private int isButtonsDown = 0;
	
	public static bool unlocked2 = false;
	public static bool unlocked3 = false;
    public GameObject unlockAllDugme;
    public AudioSource prica1, prica2, prica3,prica4;

    public static string loadingScene = "";

    /// <summary>
    /// PostaviPoziciju divides the full circle by this count and places points at this radius.
    /// </summary>
    private int brojLikova = 4;
    private int udaljenostOdCentra = 4;

    private float distance = 0;
    /// <summary>
    /// Music setting from the "zvuk" key, where 1 means on. Awake loads it and Start reads it
    /// again.
    /// </summary>
    private int zvuk = 0;
    /// <summary>
    /// Effects setting from the "sound" key, where 1 means on. Awake uses it to set the prica
    /// volumes.
    /// </summary>
    private int sound = 0;

    /// <summary>
    /// OnSliderChange uses test1 to test3 to start each zone's intro only once per entry into that
    /// zone. test2 starts true so the middle zone can fire first, because LateUpdate starts the
    /// intro for the left zone itself.
    /// </summary>
    bool test1 = false;
    bool test2 = true;
    bool test3 = false;
    bool test4 = false;

    /// <summary>
    /// Stays true while the opening slide runs. LateUpdate clears it when the scrollbar reaches 0,
    /// and OnSliderChange does nothing while it is set.
    /// </summary>
    bool startingSlider = true;
    private int index = 0;

    /// <summary>
    /// Set on every mouse release and cleared on press or when Update finishes a snap. While it is
    /// set, Update keeps pulling the scrollbar toward a resting point.
    /// </summary>
    bool mouseUpCharacter = false;
    private float oldValue = 0;

    /// <summary>
    /// MusicControl and SoundControl overwrite these on every call, so their starting values never
    /// take effect.
    /// </summary>
    bool musicTest = true;
    bool soundTest = true;

    private float[] likoviPozicija = new float[] { -600, -200, 200, 600 };

    /// <summary>
    /// Set only in Start and cleared once IntroduceDinah reaches its rate or ad branch, so that
    /// branch runs at most once for this component.
    /// </summary>
    bool showAdds = false;
    /// <summary>
    /// Progress of the opening slide, from 0 to 1. LateUpdate adds deltaTime/1.5 per frame, so the
    /// slide takes about 1.5 seconds.
    /// </summary>
    private float time = 0;

    public GameObject musicON, musicOFF, soundON, soundOFF;
    public GameObject rateDialog;
    public GraphicRaycaster charactersCollider;
    /// <summary>
    /// Lock overlays. Index i matches unlocked[i].
    /// </summary>
    public GameObject[] katanci;
    /// <summary>
    /// Three position indicators with exactly one active. Indices 0, 1 and 2 match scrollbar values
    /// 0, 0.5 and 1.
    /// </summary>
    public GameObject[] kruzici;
    [HideInInspector]
    public bool[] unlocked;

    public static string linkRateUs = "market://details?id=com.example.fairysalondressupgames";

	public static string linkMoreGames = "market://search?q=pub:Example%20Studio";
		
	// about Links
	public static string linkSite = "http://studio.example/";
	public static string linkFB = "https://www.facebook.com/ExampleStudio";

	/// <summary>
	/// The three checks run in order, so a later match overrides an earlier one. Aspect 0.75 first
	/// gets 1.75 and then 1.95. Aspect 0.62 matches none of them and keeps its current scale.
	/// </summary>
	void OnEnable()
	{
        Debug.Log("MainScena");
        // GameObject.Find returns null when no active object is named Background, and the scale
        // assignment below then throws.
        GameObject background = GameObject.Find("Background");
        float aspect = Camera.main.aspect;
        if (aspect > 0.63)
        {
            background.transform.localScale = new Vector3(1.75f, 1.75f, 1.0f);
        }
        if (aspect > 0.7)
        {
            background.transform.localScale = new Vector3(1.95f, 1.95f, 1.0f);
        }
        if (aspect < 0.6)
        {
            background.transform.localScale = new Vector3(1.47f, 1.47f, 1.0f);
        }

	}

    void Awake()
    {
        // The array is rebuilt and cleared on every Awake, so only the PlayerPrefs checks below
        // can mark a character as unlocked.
        unlocked = new bool[3];
        for (int i = 0; i < 3; i++)
        {
            unlocked[i] = false;
        }
        // A character counts as unlocked only when its key holds the exact marker string that
        // Kupljen1, Kupljen2, Kupljen3 and OtkljucajSve write. unlocked[0] maps to Otkljucan2 and
        // katanci[0], unlocked[1] to Otkljucan3 and katanci[1], and unlocked[2] to Otkljucan4 and
        // katanci[2].
        if (PlayerPrefs.HasKey("Otkljucan2") && PlayerPrefs.GetString("Otkljucan2") == "aaaaa")
        {
            unlocked[0] = true;
            katanci[0].SetActive(false);
        }
        if (PlayerPrefs.HasKey("Otkljucan3") && PlayerPrefs.GetString("Otkljucan3") == "aaaaa")
        {
            unlocked[1] = true;
            katanci[1].SetActive(false);
        }
        if (PlayerPrefs.HasKey("Otkljucan4") && PlayerPrefs.GetString("Otkljucan4") == "aaaaa")
        {
            unlocked[2] = true;
            katanci[2].SetActive(false);
        }
        // The unlock-all button is hidden when unlocked[0] and unlocked[1] are both true.
        // unlocked[2] does not take part in this check.
        if (unlocked[0] && unlocked[1])
        {
            unlockAllDugme.SetActive(false);
        }

        //**** SOUND ****
        if (!PlayerPrefs.HasKey("sound"))
        {
            PlayerPrefs.SetInt("sound", 1);
        }
        if (PlayerPrefs.HasKey("sound"))
        {
            sound = PlayerPrefs.GetInt("sound");
        }
        // All four prica sources share one volume: 0.9 when effects are on and 0 when they are
        // off.
        if (sound == 1)
        {
            soundON.SetActive(true);
            soundOFF.SetActive(false);
            prica1.volume = 0.9f;
            prica2.volume = 0.9f;
            prica3.volume = 0.9f;
            prica4.volume = 0.9f;
        }
        else
        {
            soundON.SetActive(false);
            soundOFF.SetActive(true);
            prica1.volume = 0;
            prica2.volume = 0;
            prica3.volume = 0;
            prica4.volume = 0;
        }
        //**** SOUND ****
        if (!PlayerPrefs.HasKey("zvuk"))
        {
            PlayerPrefs.SetInt("zvuk", 1);
        }
        if (PlayerPrefs.HasKey("zvuk"))
        {
            zvuk = PlayerPrefs.GetInt("zvuk");
        }
        // When music is on, both the homeSound object and its AudioSource component are enabled,
        // because either one being off would keep it silent.
        if (zvuk == 1)
        {
            musicON.SetActive(true);
            musicOFF.SetActive(false);
            homeSound.SetActive(true);
            homeSound.GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            musicOFF.SetActive(true);
            musicON.SetActive(false);
            homeSound.SetActive(false);
        }
    }

	/// <summary>
	/// On pause, game time is frozen, the global listener is muted and the "cbLogicPU" key is set
	/// to 0. On resume, both time scale and volume go back to 1.
	/// </summary>
	void OnApplicationPause(bool isPaused) {
        if (isPaused)
        {
            Debug.Log("PAUSE");
            Time.timeScale = 0f;
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("cbLogicPU", 0);
        }

        else
        {
            Debug.Log("RESUME");
            Time.timeScale = 1f;
            AudioListener.volume = 1;

        }
	}

	void Start()
	{
        // Publishes "mainmenu" as the active game section to AD_tools2 before anything else on
        // this screen runs.
        AD_tools2.aktivan_deo_igre = "mainmenu";
        if (zvuk == 1)
        {
            homeSound.SetActive(true);
            homeSound.GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            homeSound.SetActive(false);
        }
        // Character taps stay blocked until LateUpdate finishes the opening slide and re-enables
        // this raycaster.
        charactersCollider.enabled = false;
        startingSlider = true;
        showAdds = true;
	}

	/// <summary>
	/// While the opening slide runs, each frame looks up the scrollbar and the holder again and
	/// disables every Animator and AudioSource under the holder. This keeps them quiet until the
	/// slide ends.
	/// </summary>
	void LateUpdate(){
        if (startingSlider)
        {
            string mySlider = "Characters/Holder/ScrollRect/Scrollbar";
            string holder = "Characters/Holder/ScrollRect/Holder";

            Scrollbar scroll = GameObject.Find(mySlider).GetComponent<Scrollbar>();
            AudioSource[] audioSources = GameObject.Find(holder).GetComponentsInChildren<AudioSource>();
            Animator[] animators = GameObject.Find(holder).GetComponentsInChildren<Animator>();
      
            foreach (Animator k in animators)
            {
                k.enabled = false;
            }
            foreach (AudioSource b in audioSources)
            {
                b.enabled = false;
            }
            scroll.numberOfSteps = 1;
            // Mathf.Lerp clamps its t to the range 0 to 1, so the value lands exactly on 0 once
            // time reaches 1, and the exact equality check below can succeed. For example, at 60
            // fps time rises by about 0.011 per frame and reaches 1 after about 90 frames.
            scroll.value = Mathf.Lerp(1f, 0f, time);
            if (time < 1)
            {
                time += (Time.deltaTime / 1.5f);
            }
            // When the slide ends, the sources and animators are re-enabled, the first indicator
            // is lit, taps are allowed again and the first character's intro starts.
            if (scroll.value == 0f)
            {
                startingSlider = false;
                scroll.numberOfSteps = 1;
                foreach (AudioSource a in audioSources)
                {
                    a.enabled = true;
                }
                foreach (Animator j in animators)
                {
                    j.enabled = true;
                }
                kruzici[0].SetActive(true);
                scroll.value = 0;
                charactersCollider.enabled = true;
                StartCoroutine(IntroduceDinah());
            }
        }
	}

	/// <summary>
	/// Escape closes only the first open dialog in this order: quit, about, shop, rate. When none
	/// is open and no ad is running, it opens the quit dialog instead and blocks character taps.
	/// </summary>
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (quitDialog.activeSelf)
            {
                quitDialog.SetActive(false);
                charactersCollider.enabled = true;
            }
            else if (aboutDialog.activeSelf)
            {
                aboutDialog.SetActive(false);
                // About disables the button colliders when it opens, so closing it restores them
                // after 0.3 s and the character raycaster after 0.5 s.
                StartCoroutine(ButtonsColliderState(true));
                StartCoroutine(TurnOnCharColliders(true));
            }
            else if (shopDialog.activeSelf)
            {
                shopDialog.SetActive(false);
            }
            else if (rateDialog.activeSelf)
            {
                rateDialog.SetActive(false);
                StartCoroutine(TurnOnCharColliders(true));
            }
            else if (!AD_tools2.reklamaUToku)
            {
                quitDialog.SetActive(true);
                charactersCollider.enabled = false;
            }
        }
        // Snapping eases the scrollbar toward 0, 0.5 or 1 only inside the bands next to those
        // points. Values between 0.1 and 0.4 or between 0.6 and 0.9 are left where they are, and
        // the flag stays set until the next press.
        if (mouseUpCharacter == true && (!AD_tools2.reklamaUToku))
        {
            string mySlider = "Characters/Holder/ScrollRect/Scrollbar";

            try
            {
                Scrollbar scroll = GameObject.Find(mySlider).GetComponent<Scrollbar>();
                float valueScroll = scroll.value;

                if (valueScroll > 0.4f && valueScroll < 0.6f)
                {
                    // With deltaTime 1/60, a value of 0.47 moves about 17% of the way to 0.5,
                    // giving about 0.475. The check below still sees 0.47, sets exactly 0.5 and
                    // stops.
                    scroll.value = Mathf.Lerp(valueScroll, 0.5f, Time.deltaTime * 10);
                }
                else if (valueScroll <= 0.1f)
                {
                    scroll.value = Mathf.Lerp(valueScroll, 0, Time.deltaTime * 10);
                }
                else if (valueScroll >= 0.9f && valueScroll < 1)
                {
                    scroll.value = Mathf.Lerp(valueScroll, 1, Time.deltaTime * 10);
                }
                // These stop checks use the value read before the lerp. Inside a stop band, the
                // final value is set outright and snapping ends in that same frame.
                if (valueScroll < 0.01f)
                {
                    mouseUpCharacter = false;
                    scroll.value = 0f;
                }
                else if (0.45f < valueScroll && valueScroll < 0.55f)
                {
                    mouseUpCharacter = false;
                    scroll.value = 0.5f;
                }
                else if (0.9f < valueScroll)
                {
                    mouseUpCharacter = false;
                    scroll.value = 1f;
                }
            }
            catch
            {
                mouseUpCharacter = false;
                return;
            }
        }
		if (Input.GetMouseButtonDown(0))
		{
            mouseUpCharacter = false;
		}
		if(Input.GetMouseButtonUp(0))
		{
            mouseUpCharacter = true;

            // Both raycasts use the same point. A button acts only when they return the same
            // non-empty name that is not "Zatamni".
            rez = RaycastFunct(Input.mousePosition);
            string ponovljeniRez = RaycastFunct(Input.mousePosition);

            if (rez == "Zatamni")
            {
                Debug.Log("Zatamni");
            }
            if (rez != string.Empty && rez != "Zatamni" && rez == ponovljeniRez)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                // Every hit along the ray is checked, and only a collider whose name equals the
                // raycast result goes to the switch, which picks the action by that name.
                RaycastHit[] hits = Physics.RaycastAll(ray);
                if (hits != null)
                {
                    foreach (RaycastHit hit in hits)
                    {
                        if (hit.collider.gameObject.name == ponovljeniRez)
                        {
                            switch (hit.collider.gameObject.name)
                            {
                                case "btnSettings":
                                    {
                                        // Poslat Flurry Event
                                        if ((!quitDialog.activeSelf) && (!shopDialog.activeSelf) && (!rateDialog.activeSelf) && (!AD_tools2.reklamaUToku))
                                        {
                                            buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***btnSettings");
                                            soundHome.PlayClickSound();

                                            AnimateButton(GameObject.Find(rez));
                                            DugmiciLevoAnimacija();
                                        }
                                    }
                                    break;

                                case "btnSoundSettings":
                                    {
                                        // Poslat Flurry Event
                                        if ((!quitDialog.activeSelf) && (!shopDialog.activeSelf) && (!AD_tools2.reklamaUToku))
                                        {
                                            buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***btnSoundSettings");
                                            soundHome.PlayClickSound();

                                            AnimateButton(GameObject.Find(rez));
                                        }
                                    }
                                    break;

                                // About has no guard. It blocks character taps and turns off every
                                // BoxCollider under allButtons, and Escape or CloseDialogEvent
                                // turn them back on.
                                case "btnAbout":
                                    {
                                        buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***btnAbout");
                                        soundHome.PlayClickSound();
                                        charactersCollider.enabled = false;
                                        BoxCollider[] bColliders = allButtons.GetComponentsInChildren<BoxCollider>();
                                        foreach (BoxCollider bcol in bColliders)
                                        {
                                            bcol.enabled = false;
                                        }
                                        Debug.Log("");
                                        aboutDialog.SetActive(true);
                                    }
                                    break;

                                case "btnShop":
                                    // Poslat Flurry Event
                                    if ((!quitDialog.activeSelf) && (!shopDialog.activeSelf))
                                    {
                                        AnimateButton(GameObject.Find(rez));
                                        buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***btnShop");
                                        soundHome.PlayClickSound();
                                        shopDialog.SetActive(true);
                                    }

                                    break;

                                case "btnCloseShop":
                                    // Closing the shop resets the main camera's x position to 0
                                    // and switches it to perspective.
                                    Camera.main.transform.localPosition = new Vector3(0, Camera.main.transform.localPosition.y, Camera.main.transform.localPosition.z);
                                    Camera.main.orthographic = false;
                                    shopDialog.SetActive(false);
                                    buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***btnCloseShop");
                                    break;

                                // The ON and OFF entries do the same thing. Each one animates the
                                // shared btnMusic object and calls MusicControl, which flips
                                // whatever is stored. Both are ignored while About is open.
                                case "btnMusicON":
                                    {
                                        if (!aboutDialog.activeSelf)
                                        {
                                            AnimateButton(GameObject.Find("Canvas/Buttons/DugmiciDesno/btnMusic"));
                                            soundHome.PlayClickSound();

                                            MusicControl();
                                        }
                                    }
                                    break;

                                case "btnMusicOFF":
                                    {
                                        if (!aboutDialog.activeSelf)
                                        {
                                            AnimateButton(GameObject.Find("Canvas/Buttons/DugmiciDesno/btnMusic"));
                                            soundHome.PlayClickSound();

                                            MusicControl();
                                        }
                                    }
                                    break;

                                // Like the music entries, the effects ON and OFF entries both call
                                // SoundControl, which flips the stored "sound" value.
                                case "btnSoundON":
                                    {
                                        if (!aboutDialog.activeSelf)
                                        {
                                            AnimateButton(GameObject.Find("Canvas/Buttons/DugmiciDesno/btnSound"));
                                            soundHome.PlayClickSound();

                                            SoundControl();
                                        }
                                    }
                                    break;

                                case "btnSoundOFF":
                                    {
                                        if (!aboutDialog.activeSelf)
                                        {
                                            AnimateButton(GameObject.Find("Canvas/Buttons/DugmiciDesno/btnSound"));
                                            soundHome.PlayClickSound();

                                            SoundControl();
                                        }
                                    }
                                    break;
                                case "btnRestore":
                                    Debug.Log("Restore");
                                    // Passes the string "nesto" to Binder.RestorePurchase.
                                    Binder.RestorePurchase("nesto");
                                    break;
                            }
                        }
                    }
                }
            }
		}
	}

    /// <summary>
    /// BtnK1, BtnK2 and BtnK3 jump the given scrollbar to 0, 0.5 or 1 and light only the matching
    /// indicator.
    /// </summary>
    public void BtnK1( Scrollbar scroll)
    {
        scroll.value = 0.0f;
        for (int i = 0; i < 3; i++)
        {
            if (i == 0)
            {
                kruzici[i].SetActive(true);
            }
            else
            {
                kruzici[i].SetActive(false);
            }
        }
    }
    public void BtnK2(Scrollbar scroll)
    {
        scroll.value = 0.5f;
        for (int i = 0; i < 3; i++)
        {
            if (i == 1)
            {
                kruzici[i].SetActive(true);
            }
            else
            {
                kruzici[i].SetActive(false);
            }
        }
    }
    public void BtnK3(Scrollbar scroll)
    {
        scroll.value = 1f;
        for (int i = 0; i < 3; i++)
        {
            if (i == 2)
            {
                kruzici[i].SetActive(true);
            }
            else
            {
                kruzici[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Each link method opens its URL and then sends a ButtonClick message with an "about***" label
    /// to buttonsFlurry.
    /// </summary>
    public void btnSite()
    {
        Application.OpenURL(linkSite);
        // Poslat Flurry Event
        buttonsFlurry.SendMessage("ButtonClick", "about***linkSite");
    }

    public void btnFacebook()
    {
        Application.OpenURL(linkFB);
        // Poslat Flurry Event
        buttonsFlurry.SendMessage("ButtonClick", "about***linkFacebook");
    }

    public void btnGooglePlay()
    {
        Application.OpenURL(linkMoreGames);
        // Poslat Flurry Event
        buttonsFlurry.SendMessage("ButtonClick", "about***linkGooglePlay");
    }

    /// <summary>
    /// When close is true, the rate dialog is also hidden and character taps come back after 0.5 s,
    /// the same way the Escape path handles it.
    /// </summary>
    public void btnRateUs(bool close)
    {
        Debug.Log("Rate us");
        Application.OpenURL(linkRateUs);

        // Poslat Flurry Event
        buttonsFlurry.SendMessage("ButtonClick", "about***linkGoogle+");

        if (close)
        {
            rateDialog.SetActive(false);
            StartCoroutine(TurnOnCharColliders(true));
        }
    }

    /// <summary>
    /// Waits 0.3 s and then sets every active BoxCollider under allButtons to the given state. A
    /// click made during that wait still sees the old state.
    /// </summary>
    IEnumerator ButtonsColliderState(bool active)
    {
        yield return new WaitForSeconds(0.3f);
        BoxCollider[] bColliders = allButtons.GetComponentsInChildren<BoxCollider>();
        foreach (BoxCollider tmp in bColliders)
        {
            tmp.enabled = active;
        }
    }

    /// <summary>
    /// Starts the delayed collider switch and opens the shop in the same frame, so the buttons stay
    /// clickable for another 0.3 s.
    /// </summary>
    public void ShowShop()
    {
        StartCoroutine(ButtonsColliderState(false));
        shopDialog.SetActive(true);
    }
    /// <summary>
    /// Kupljen1 to Kupljen3 each set one unlocked entry, write the marker to its key and hide its
    /// lock, then repeat Awake's unlock-all check.
    /// </summary>
    public void Kupljen1()
    {
        unlocked[0] = true;
        PlayerPrefs.SetString("Otkljucan2", "aaaaa");
        katanci[0].SetActive(false);
        if (unlocked[0] && unlocked[1])
        {
            unlockAllDugme.SetActive(false);
        }
    }
	public void Kupljen2()
    {
        unlocked[1] = true;
        PlayerPrefs.SetString("Otkljucan3", "aaaaa");
        katanci[1].SetActive(false);
        if (unlocked[0] && unlocked[1])
        {
            unlockAllDugme.SetActive(false);
        }
    }
    public void Kupljen3()
    {
        unlocked[2] = true;
        PlayerPrefs.SetString("Otkljucan4", "aaaaa");
        katanci[2].SetActive(false);
        if (unlocked[0] && unlocked[1])
        {
            unlockAllDugme.SetActive(false);
        }
    }

    /// <summary>
    /// Unlocks all three entries, writes all three keys and hides the unlock-all button. It then
    /// asks the BuyItems component on the object named "BuyItemsScript" to unlock its items.
    /// </summary>
    public void OtkljucajSve()
    {
        for (int i = 0; i < 3; i++)
        {
            unlocked[i] = true;
            katanci[i].SetActive(false);
        }
        PlayerPrefs.SetString("Otkljucan2", "aaaaa");
        PlayerPrefs.SetString("Otkljucan3", "aaaaa");
        PlayerPrefs.SetString("Otkljucan4", "aaaaa");
        unlockAllDugme.SetActive(false);

        // GameObject.Find returns null when no active object has this name, and GetComponent then
        // throws.
        BuyItems buyItems = GameObject.Find("BuyItemsScript").GetComponent<BuyItems>();
        buyItems.UnlockAllItems();
    }
    /// <summary>
    /// The loop relocks unlocked[0] and unlocked[1] and shows their locks. All three keys are
    /// overwritten with an empty string, so Awake's marker comparison fails for each of them on the
    /// next load.
    /// </summary>
    public void ZakljucajSve()
    {
        for (int i = 0; i < 2; i++)
        {
            unlocked[i] = false;
            katanci[i].SetActive(true);
        }
        PlayerPrefs.SetString("Otkljucan2", "");
        PlayerPrefs.SetString("Otkljucan3", "");
        PlayerPrefs.SetString("Otkljucan4", "");
        unlockAllDugme.SetActive(true);

        BuyItems buyItems = GameObject.Find("BuyItemsScript").GetComponent<BuyItems>();
        buyItems.LockAll();
    }

	/// <summary>
	/// Each buy method passes its own string to Binder.MoreApps: "4" for all, and "1", "2" and "3"
	/// for the other three.
	/// </summary>
	public void btnBuyAll()
	{
		Binder.MoreApps("4");
	    Debug.Log("BuyAll");	
	}

	public void btnBuyCharacter2()
	{
		Binder.MoreApps("1");
	    Debug.Log("BuyCharacter2");
	}
	public void btnBuyCharacter3()
	{
		Binder.MoreApps("2");
		Debug.Log ("BuyCharacter3");
	}
    public void btnBuyCharacter4()
    {
        Binder.MoreApps("3");
        Debug.Log("BuyCharacter4");
    }

    /// <summary>
    /// Splash.NextLevel is set before the one-second delay so the loading scene can read which scene to
    /// open next.
    /// </summary>
    private IEnumerator MyLoadLevel(string name)
    {
        // "ScenaPlay" is written here whatever name is passed. The name argument, which is
        // "Loading" from every caller in this class, is what opens after the one-second wait.
        Splash.NextLevel = "ScenaPlay";
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel(name);
    }

    /// <summary>
    /// Plays the first intro through soundHome. When effects are on and Button1 exists, it waits
    /// for that button's clip length minus 0.5 s, so a 3.2 s clip gives a 2.7 s wait. The same
    /// pattern appears in IntroduceAria, IntroducePhilip and IntroduceCharacter4 with Button2,
    /// Button3 and Button4.
    /// </summary>
    private IEnumerator IntroduceDinah()
    {
        int mySound = PlayerPrefs.GetInt("sound", 1);
        soundHome.PlayIntroduceDinah();

        string audioPath = "Characters/Holder/ScrollRect/Holder/Button1";

        GameObject talk1 = GameObject.Find(audioPath);
        AudioSource audioSourceDinah = GameObject.Find(audioPath).GetComponent<AudioSource>();
        if (talk1)
        {
            if (mySound == 1)
            {
                yield return new WaitForSeconds(audioSourceDinah.clip.length - 0.5f);
            }
        }
        else
        {
            yield return null;
        }
        // Looks up Button1 again after the wait, so the log below fires only if the button still
        // exists then.
        talk1 = GameObject.Find(audioPath);
        if (talk1)
        {
            if (mySound == 1)
            {
                Debug.Log("*** ZAVRSIO PRICANJE ***");
            }
        }
        else
        {
            yield return null;
        }

        // time reaches 1 only after the intro slide has finished, so the ad or rate dialog runs
        // only on a run that began with that slide.
        if (time >= 1)
        {
            yield return new WaitForSeconds(0.2f);
        
            Debug.Log("*** MOZE DA PRIKAZE REKLAMU ***");
            // OVDE PRIKAZ REKLAME
            if (showAdds)
            {
                // This method changes "brUlaza" only when it equals 3, moving it to 4. That means
                // this branch can show the rate dialog at most once, and character taps stay
                // blocked while it is open.
                int brUlaza = PlayerPrefs.GetInt("brUlaza", 0);
                if (brUlaza == 3)
                {
                    Debug.Log("RATE US");
                    brUlaza++;
                    PlayerPrefs.SetInt("brUlaza", brUlaza);
                    charactersCollider.enabled = false;
                    rateDialog.SetActive(true);
                }

                else if (PlayerPrefs.GetString("PrviUlazReklama", "Yes") == "Yes")
                {
                    PlayerPrefs.SetString("PrviUlazReklama", "No");
                    AD_tools2.showInterstitial("Ulaz");
                }
                else
                {
                    AD_tools2.showInterstitial("BackToHome");
                     Debug.Log("### Prikazao reklamu na back home");
                }

                showAdds = false;
            }
        }
    }

    /// <summary>
    /// Applies the state after 0.5 s, which is longer than the 0.3 s used for the button colliders.
    /// </summary>
    IEnumerator TurnOnCharColliders(bool state)
    {
        yield return new WaitForSeconds(0.5f);
        charactersCollider.enabled = state;
    }

    /// <summary>
    /// Unlike IntroduceDinah, this one has nothing to do after the wait, so its later lookup and
    /// branches end in plain yields.
    /// </summary>
    private IEnumerator IntroduceAria()
    {
        int mySound = PlayerPrefs.GetInt("sound", 1);
        soundHome.PlayIntroduceAria();

        string audioPath = "Characters/Holder/ScrollRect/Holder/Button2";

        GameObject talk2 = GameObject.Find(audioPath);
        AudioSource audioSourceAria = GameObject.Find(audioPath).GetComponent<AudioSource>();
        if (talk2)
        {
            if (mySound == 1)
            {
                yield return new WaitForSeconds(audioSourceAria.clip.length - 0.5f);
            }
        }
        else
        {
            yield return null;
        }
        talk2 = GameObject.Find(audioPath);
        if (talk2)
        {
            if (mySound == 1)
            {
                yield return null;
            }
        }
        else
        {
            yield return null;
        }
    }

    private IEnumerator IntroducePhilip()
    {
        int mySound = PlayerPrefs.GetInt("sound", 1);
        soundHome.PlayIntroducePhilip();

        string audioPath = "Characters/Holder/ScrollRect/Holder/Button3";

        GameObject talk3 = GameObject.Find(audioPath);
        AudioSource audioSourcePhilip = GameObject.Find(audioPath).GetComponent<AudioSource>();
        if (talk3)
        {
            if (mySound == 1)
            {
                yield return new WaitForSeconds(audioSourcePhilip.clip.length - 0.5f);
            }
        }
        else
        {
            yield return null;
        }
        talk3 = GameObject.Find(audioPath);
        if (talk3)
        {
            if (mySound == 1)
            {
                yield return null;
            }
        }
        else
        {
            yield return null;
        }
    }

    private IEnumerator IntroduceCharacter4()
    {
        int mySound = PlayerPrefs.GetInt("sound", 1);
        soundHome.PlayIntroduceCharacter4();

        string audioPath = "Characters/Holder/ScrollRect/Holder/Button4";

        GameObject talk4 = GameObject.Find(audioPath);
        AudioSource audioSourceCharacter4 = GameObject.Find(audioPath).GetComponent<AudioSource>();
        if (talk4)
        {
            if (mySound == 1)
            {
                yield return new WaitForSeconds(audioSourceCharacter4.clip.length - 0.5f);
            }
        }
        else
        {
            yield return null;
        }
        talk4 = GameObject.Find(audioPath);
        if (talk4)
        {
            if (mySound == 1)
            {
                yield return null;
            }
        }
        else
        {
            yield return null;
        }
    }

    /// <summary>
    /// Places slot pos on a circle of radius udaljenostOdCentra, split into brojLikova equal steps.
    /// With 4 and 4, the angle step is -π/2, so pos 0 gives (0,1,-4), pos 1 gives (-4,1,0) and pos
    /// 2 gives (0,1,4).
    /// </summary>
    private Vector3 PostaviPoziciju(int pos)
    {
        float angle = -(2 * Mathf.PI) / brojLikova;

        float x = (udaljenostOdCentra * Mathf.Sin(angle * pos));
        float z = (udaljenostOdCentra * Mathf.Cos(angle * pos));

        Vector3 wp = new Vector3(x, 1, -z);
        return wp;
    }

    /// <summary>
    /// Fires "dole" on all three side buttons when isButtonsDown is 0 and "gore" when it is 1, then
    /// flips the flag. Each call reverses the previous one.
    /// </summary>
    private void DugmiciLevoAnimacija()
    {

        string btnMusic = "Canvas/Buttons/DugmiciDesno/btnMusic";
        string btnSound = "Canvas/Buttons/DugmiciDesno/btnSound";
        string btnAbout = "Canvas/Buttons/DugmiciDesno/btnAbout";

        GameObject dugme1 = GameObject.Find(btnMusic);
        GameObject dugme2 = GameObject.Find(btnSound);
        GameObject dugme3 = GameObject.Find(btnAbout);

        if (isButtonsDown == 0)
        {

            dugme1.GetComponent<Animator>().SetTrigger("dole");
            dugme2.GetComponent<Animator>().SetTrigger("dole");
            dugme3.GetComponent<Animator>().SetTrigger("dole");

            isButtonsDown = 1;
        }
        else
        {
            dugme1.GetComponent<Animator>().SetTrigger("gore");
            dugme2.GetComponent<Animator>().SetTrigger("gore");
            dugme3.GetComponent<Animator>().SetTrigger("gore");
            isButtonsDown = 0;
        }
    }

    /// <summary>
    /// Sends the side buttons back up only when they are down, so calling it when they are already
    /// up does nothing.
    /// </summary>
    private void DugmiciLevoReset()
    {

        string btnMusic = "Canvas/Buttons/DugmiciDesno/btnMusic";
        string btnSound = "Canvas/Buttons/DugmiciDesno/btnSound";
        string btnAbout = "Canvas/Buttons/DugmiciDesno/btnAbout";

        GameObject dugme1 = GameObject.Find(btnMusic);
        GameObject dugme2 = GameObject.Find(btnSound);
        GameObject dugme3 = GameObject.Find(btnAbout);

        if (isButtonsDown == 1)
        {
            dugme1.GetComponent<Animator>().SetTrigger("gore");
            dugme2.GetComponent<Animator>().SetTrigger("gore");
            dugme3.GetComponent<Animator>().SetTrigger("gore");
            isButtonsDown = 0;
        }
    }

    /// <summary>
    /// Plays the legacy Animation clip "DugmeAnim" at normal speed, but only on objects whose name
    /// contains "btn".
    /// </summary>
    private void AnimateButton(GameObject btn)
    {
        if (btn.name.Contains("btn"))
        {
            btn.animation["DugmeAnim"].speed = 1f;
            btn.animation.Play("DugmeAnim");
        }
    }

    /// <summary>
    /// Casts one ray up to 30 units and returns the name of the closest hit transform, or an empty
    /// string when nothing is hit.
    /// </summary>
    private string RaycastFunct(Vector3 tach)
    {
        Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 30))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }
				
	/// <summary>
	/// Sends the click event and plays the click sound before asking the application to quit.
	/// </summary>
	public void QuitGame()
	{
		buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***Quit");
        soundHome.PlayClickSound();
		Resources.UnloadUnusedAssets();
        Debug.Log("Izlazim iz igre");
		Application.Quit();
	}
	
	/// <summary>
	/// Works for any dialog object passed in. It hides the dialog and restores button colliders
	/// after 0.3 s and character taps after 0.5 s.
	/// </summary>
	public void CloseDialogEvent(GameObject obj)
	{ 
		buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranjeShop***Cancel");
        soundHome.PlayClickSound();
        StartCoroutine(ButtonsColliderState(true));
        StartCoroutine(TurnOnCharColliders(true));
        obj.SetActive(false);
	}
	
	/// <summary>
	/// Character1 depends on unlocked[1], which Awake reads from "Otkljucan3". When it is locked,
	/// this calls btnBuyCharacter3, and the intros are stopped only on the unlocked path.
	/// </summary>
	public void Character1Click()
	{
        if (!AD_tools2.reklamaUToku)
        {
            if (unlocked[1])
            {
                StopIntroduceAll();
                buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***Character1");
                ButtonManager.redBrojLika = 0;
                ButtonManager.isMakeUp = 0;
                StartCoroutine(MyLoadLevel("Loading"));
            }
            else
            {
                btnBuyCharacter3();
            }
        }
		
	}
	
	/// <summary>
	/// Character2 has no lock check, so it always loads while no ad is running.
	/// </summary>
	public void Character2Click()
	{
        if (!AD_tools2.reklamaUToku)
        {
            StopIntroduceAll();
            buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***Character2");
            ButtonManager.redBrojLika = 1;
            ButtonManager.isMakeUp = 0;
            StartCoroutine(MyLoadLevel("Loading"));
        }
	}
	
	public void Character3Click()
	{
        if (!AD_tools2.reklamaUToku)
        {
            // Here the intros stop before the lock check, so they stop even when the buy path
            // runs.
            StopIntroduceAll();
            if (unlocked[0])
            {
                buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***Character3");
                ButtonManager.redBrojLika = 2;
                ButtonManager.isMakeUp = 0;
                StartCoroutine(MyLoadLevel("Loading"));
            }
            else
            {
                btnBuyCharacter2();
            }
        }
    }

    public void Character4Click()
	{
        if (!AD_tools2.reklamaUToku)
        {
            StopIntroduceAll();
            // Character4 depends on unlocked[2] and falls back to btnBuyCharacter4, which passes
            // "3".
            if (unlocked[2])
            {
                buttonsFlurry.SendMessage("ButtonClick", "ScenaBiranje***Character4");
                ButtonManager.redBrojLika = 3;
                ButtonManager.isMakeUp = 0;
                StartCoroutine(MyLoadLevel("Loading"));
            }
            else
            {
                btnBuyCharacter4();
            }
        }
    }

    /// <summary>
    /// Calls the stop methods for characters 1 to 3 on soundHome.
    /// </summary>
    private void StopIntroduceAll()
    {
        soundHome.StopIntroduceCharacter1();
        soundHome.StopIntroduceCharacter2();
        soundHome.StopIntroduceCharacter3();
    }
	
	/// <summary>
	/// Ignored during the opening slide. After it, each zone starts its intro only when its flag
	/// allows. Dragging from 0 to 0.5 starts Aria and re-arms the left and right zones. Dragging
	/// back to 0.05 then starts Dinah and re-arms the middle zone. Further calls inside the same
	/// zone do nothing.
	/// </summary>
	public void OnSliderChange()
	{
		string myScrollBar = "Characters/Holder/ScrollRect/Scrollbar";
		Scrollbar scroll = GameObject.Find(myScrollBar).GetComponent<Scrollbar>();
		float temp = scroll.value;
        // Looks up Image1 to Image4 by path on every call.
        GameObject[] likovi = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            string _luka = "Characters/Holder/ScrollRect/Holder/Image" + (i + 1).ToString();
            likovi[i] = GameObject.Find(_luka);
        }
		if (!startingSlider)
		{
                if (temp >= 0 && temp < 0.15 && test1)
                {
                    soundHome.StopIntroduceCharacter2();

                    // Starting the coroutine by name lets StopCoroutine target it by that same
                    // name.
                    StartCoroutine("IntroduceDinah");
                    test1 = false;
                    test2 = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            kruzici[i].SetActive(true);
                        }
                        else
                        {
                            kruzici[i].SetActive(false);
                        }
                    }
                }
                else if (temp > 0.4 && temp < 0.6 && test2)
                {
                    soundHome.StopIntroduceCharacter3();
                    soundHome.StopIntroduceCharacter1();
                    StartCoroutine("IntroduceAria");
                    test2 = false;
                    test1 = true;
                    test3 = true;
                   
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 1)
                        {
                            kruzici[i].SetActive(true);
                        }
                        else
                        {
                            kruzici[i].SetActive(false);
                        }
                    }
                }
                else if (temp > 0.9 && temp <= 1 && test3)
                {
                    soundHome.StopIntroduceCharacter2();
                    StartCoroutine("IntroducePhilip");
                    test3 = false;
                    test2 = true;
                   test4 = true;
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 2)
                        {
                            kruzici[i].SetActive(true);
                        }
                        else
                        {
                            kruzici[i].SetActive(false);
                        }
                    }
                }
		}
	}
	
	/// <summary>
	/// Flips the stored "zvuk" value. A missing key counts as 0, so the first call turns music on.
	/// For example, a stored 1 turns into 0: the OFF icon shows, homeSound is deactivated and 0 is
	/// saved.
	/// </summary>
	public void MusicControl()
    {
        int tmp;
        int zvukTmp;
        
        if (PlayerPrefs.HasKey("zvuk"))
        {
            zvukTmp = PlayerPrefs.GetInt("zvuk");
        }
        else
        {
            zvukTmp = 0;
        }
        if (zvukTmp == 0)
        {
            musicTest = true;
        }
        else
        {
            musicTest = false;
        }
        Debug.Log("#zvukTmp" + zvukTmp);
        if (musicTest)
        {
            musicON.SetActive(true);
            musicOFF.SetActive(false);
            homeSound.SetActive(true);
            tmp = 1;
        }
        else
        {
            musicOFF.SetActive(true);
            musicON.SetActive(false);
            homeSound.SetActive(false);
            tmp = 0;
        }
        PlayerPrefs.SetInt("zvuk", tmp);
    }
	
	/// <summary>
	/// Flips the stored "sound" value the same way as MusicControl, but changes only the ON and OFF
	/// icons and the saved key.
	/// </summary>
	public void SoundControl()
    {
        int tmp;
        int soundTmp;

        if (PlayerPrefs.HasKey("sound"))
        {
            soundTmp = PlayerPrefs.GetInt("sound");
        }
        else
        {
            soundTmp = 0;
        }
        if (soundTmp == 0)
        {
            soundTest = true;
        }
        else
        {
            soundTest = false;
        }
        Debug.Log("#soundTmp" + soundTmp);
        if (soundTest)
        {
            soundON.SetActive(true);
            soundOFF.SetActive(false);
            tmp = 1;
        }
        else
        {
            soundON.SetActive(false);
            soundOFF.SetActive(true);
            tmp = 0;
        }
        PlayerPrefs.SetInt("sound", tmp);
    }
}
