/*
 * Drives the main menu, whose public methods are button handlers. On load it clears the four mode
 * flags, shows a top-right banner and unlocks level buttons up to the saved progress. DayTime and
 * NightTime set a flag, show an interstitial if one is ready and load Scene1. The LVL handlers
 * record a zero-based index in lvlButtonNumber and enlarge the banner without changing scene.
 * State passes on only through public static fields, which outlive the scene load. Every banner
 * call uses the id "defaultBanner", and each new banner after the first is preceded by removing
 * the old one.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MainMenu : MonoBehaviour {


    /// <summary>
    /// Hidden by play; nothing else here touches it.
    /// </summary>
    public GameObject SettingButton;
    /// <summary>
    /// These four static flags keep their values across SceneManager.LoadScene. Awake clears them,
    /// so only choices made since the menu last loaded are ever seen as true.
    /// </summary>
    public static bool freeRoamClicked = false;
    public static bool missionModeClicked = false;
    public static bool dayTimeClicked = false;
    public static bool nightTimeClicked = false;
    /// <summary>
    /// Zero-based: LVL1 stores 0 and LVL20 stores 19, matching the indices of the levels array and
    /// the stored LevelNumber.
    /// </summary>
    public static int lvlButtonNumber;
    /// <summary>
    /// Indexed 0 to 19 by Start, so it must hold at least 20 buttons.
    /// </summary>
    public GameObject[] levels;
    /// <summary>
    /// Highest unlocked level index as read from PlayerPrefs in Start.
    /// </summary>
    int level;
    /// <summary>
    /// Activated by DayTime and NightTime just before the synchronous scene load.
    /// </summary>
    public GameObject loadingSplash;

    // Use this for initialization
    void Awake()
    {
        // Resetting here means a return to the menu forgets the previous run's mode choices before
        // any button can be pressed.
        freeRoamClicked = false;
        missionModeClicked = false;
        dayTimeClicked = false;
        nightTimeClicked = false;
        // Clears any banner left over from the previous scene so that Start can show the menu's
        // own banner under the same id.
        admob.Admob.Instance().removeBanner("defaultBanner");

    }

    void Start()
    {
        // A standard-size banner at top right; the level and mode handlers later swap it for a
        // medium rectangle.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        // GetInt returns 0 when the key has never been saved, so a fresh install unlocks only the
        // first button.
        level = PlayerPrefs.GetInt("LevelNumber");
       
        // With a saved level of 3, buttons 0 to 3 become interactable here and buttons 4 to 19 are
        // disabled by the next loop. A saved value above 19 overruns a 20-entry array and throws.
        for (int i = 0; i <= level; i++)
        {
            levels[i].GetComponent<Button>().interactable = true;
        }
        // The upper bound of 20 is fixed rather than taken from levels.Length.
        for (int i = level + 1; i < 20; i++)
        {
            levels[i].GetComponent<Button>().interactable = false;
        }

    }

    void Update()
    {
        // Requests a new interstitial on every frame while the menu is open, so one is usually
        // ready when a handler checks.
        admob.Admob.Instance().loadInterstitial();
        // GetKey stays true for as long as the key is held, so the first frame of the press
        // already quits.
        if (Input.GetKey(KeyCode.Escape))
        {
                       Application.Quit();
        }

    }
    /// <summary>
    /// Sets only the flag and logs it; no scene is loaded from here.
    /// </summary>
    public void FreeRoam()
    {

        freeRoamClicked = true;
        Debug.Log("FreeRoamClicked" + freeRoamClicked);

       
    }

    /// <summary>
    /// Like FreeRoam, it only records the choice.
    /// </summary>
    public void MissionMode()
    {
        missionModeClicked = true;
        Debug.Log("missionModeClicked" + missionModeClicked);
    }

    /// <summary>
    /// The order is splash, flag, ad, banner, then scene. LoadScene runs synchronously, so the
    /// splash stays active on screen until the new scene replaces it. The flag is static and
    /// survives that load.
    /// </summary>
    public void DayTime()
    {
        loadingSplash.SetActive(true);
        dayTimeClicked = true;
        Debug.Log("daytimeclicked" + dayTimeClicked);
        // Another interstitial is requested straight after showing, so the next ready check can
        // succeed.
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        // The old banner is removed before a new one is shown under the same id, here a medium
        // rectangle at top center.
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        SceneManager.LoadScene("Scene1");
    }
    /// <summary>
    /// The same steps as DayTime, but it sets nightTimeClicked instead.
    /// </summary>
    public void NightTime()
    {
        loadingSplash.SetActive(true);
        nightTimeClicked = true;
        Debug.Log("nightTimeClicked" + nightTimeClicked);
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        SceneManager.LoadScene("Scene1");
    }

    /// <summary>
    /// Loads the Garage scene with no ad or banner change, so the menu's current banner is kept.
    /// </summary>
    public void Garage()
    {
        SceneManager.LoadScene("Garage");
    }

    /// <summary>
    /// Each LVLn handler shows an interstitial if one is ready and replaces the banner with a
    /// medium rectangle at top right. It then stores n minus 1 in lvlButtonNumber. It loads no
    /// scene, so the chosen index takes effect only when DayTime or NightTime is pressed
    /// afterwards.
    /// </summary>
    public void LVL1() {

        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 0;

    }
    /// <summary>
    /// Stores index 1.
    /// </summary>
    public void LVL2()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 1;
    }
    /// <summary>
    /// Stores index 2.
    /// </summary>
    public void LVL3()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 2;
    }
    public void LVL4()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 3;
    }
    public void LVL5()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 4;
    }
    public void LVL6()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 5;
    }
    /// <summary>
    /// Stores index 6.
    /// </summary>
    public void LVL7()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 6;
    }
    public void LVL8()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 7;
    }
    public void LVL9()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 8;
    }
    public void LVL10()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 9;
    }
    /// <summary>
    /// Stores index 10.
    /// </summary>
    public void LVL11()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 10;
    }
    public void LVL12()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 11;
    }
    public void LVL13()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 12;
    }
    public void LVL14()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 13;
    }
    /// <summary>
    /// Stores index 14.
    /// </summary>
    public void LVL15()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 14;
    }
    public void LVL16()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 15;
    }
    public void LVL17()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 16;
    }
    public void LVL18()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 17;
    }
    /// <summary>
    /// Stores index 18.
    /// </summary>
    public void LVL19()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 18;
    }
    /// <summary>
    /// The last handler stores index 19, the highest index that Start unlocks.
    /// </summary>
    public void LVL20()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        lvlButtonNumber = 19;
    }
    /// <summary>
    /// Opens a fixed store search page in the external browser or store app.
    /// </summary>
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/search?q=sampledeveloper&hl=en");
    }
    /// <summary>
    /// Opens a fixed store listing page.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racingapp&hl=en");
    }
    /// <summary>
    /// Only hides SettingButton and leaves every static flag unchanged.
    /// </summary>
    public void play() {
    SettingButton.SetActive(false);
    }


}
