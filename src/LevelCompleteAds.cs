/*
 * Shows a medium-rectangle banner at bottom right whenever the object is enabled, then tries
 * interstitials from three ad networks in a fixed order. At most one interstitial shows per armed
 * cycle, gated by the shared static once flag, which Start sets back to true.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

public class LevelCompleteAds : MonoBehaviour {


    public static bool once;
    public static bool Adpa;

    // Use this for initialization
    void Start () {

        // Unity runs Start after the first OnEnable, so this arms once for later enables.
        once = true;
        Adpa = true;
        Time.timeScale = 1f;
    }

    void OnEnable()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

        // Each network is checked only if the previous one was not ready; once clears only when an
        // ad actually shows.
        if (once)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                once = false;
                return;
            }

            if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();

                once = false;
                return;
            }

            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();

                once = false;
                return;
            }


        }


    }

    void OnDisable()
    {
    
    }


}
