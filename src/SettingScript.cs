/*
 * Lets the player choose a steering mode from a settings panel that pauses the game. Each choice
 * saves a code under PlayerPrefs key t (1 tilt, 2 steering wheel, 3 directional), sets the two
 * steering flags on RCC_Settings.Instance, swaps the AdMob banner and unpauses. Start reads the
 * saved code and clears the two static flags that do not match it.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class SettingScript : MonoBehaviour
{
    public GameObject settingPanel;
    public static bool tilt;
    public static bool steering;
    public static bool button;
    public static bool steer;

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        // GetInt returns 0 for a missing key, so on first run no branch applies and all flags keep
        // their values; Start only clears flags and never sets the matching one.
        if (PlayerPrefs.GetInt("t") == 3)
        {
            tilt = false;
            steering = false;
        }
        if (PlayerPrefs.GetInt("t") == 1)
        {
            button = false;
            steering = false;
        }
        if (PlayerPrefs.GetInt("t") == 2)
        {
            tilt = false;
            button = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void setting()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        // Freezes scaled time while the panel is open; each mode button sets it back to 1.
        Time.timeScale = 0;
        settingPanel.SetActive(true);
    }

    public void steeringbutton()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        PlayerPrefs.SetInt("t", 2);
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        settingPanel.SetActive(false);
        Time.timeScale = 1;
    }

    public void tiltbutton()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        PlayerPrefs.SetInt("t", 1);
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        settingPanel.SetActive(false);
        Time.timeScale = 1;
    }

    public void directional()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        PlayerPrefs.SetInt("t", 3);
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        settingPanel.SetActive(false);
        Time.timeScale = 1;
    }
}
