/*
 * Shows a medium-rectangle banner each time the object is enabled, plus at most one full-screen ad
 * per arming of the static once flag. The ad comes from the first ready network: Unity Ads, then
 * Heyzap, then AdMob. Start re-arms once, but Unity calls OnEnable before Start.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
public class LevelFailAds : MonoBehaviour
{
    public static bool once;
    public static bool Adpa;
    void Start()
    {
        once = true;
        Adpa = true;
        Time.timeScale = 1;
    }
    void OnEnable()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

        // once is cleared only when an ad actually shows, so a later enable retries if every
        // network was unready.
        if (once == true)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                once = false;
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                once = false;
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                once = false;
            }
        }
    }
    void OnDisable()
    {
    }
    
}
