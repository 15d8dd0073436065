/*
 * Pause-menu actions: Home unpauses, swaps the AdMob banner for a medium rectangle, shows an
 * interstitial if one is ready and loads the Loading scene; Resume removes the banner, unpauses
 * and hides the pause panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;

public class GotoHome : MonoBehaviour
{
    public GameObject PausePanel;
    public GameObject loadingPanel;
    public void Home()
    {
        // Time scale persists across scene loads, so without this reset the next scene would open
        // frozen.
        Time.timeScale = 1;
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
        }
        SceneManager.LoadScene("Loading");
    }

    IEnumerator loadingpanelOn()
    {
        yield return new WaitForSeconds(5);
        Admob.Instance().removeBanner("defaultBanner");
        SceneManager.LoadScene("Loading");
    }

    public void Resume()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1;
        PausePanel.SetActive(false);
    }
}
