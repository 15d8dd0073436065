/*
 * Sets up several ad networks when the object starts and gives each network a public method that
 * shows its ad. Start must run first, because it initializes the SDKs and preloads the ads these
 * methods show.
 */
using UnityEngine;
using admob;
using StartApp;
using Heyzap;
using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour {
	// Use this for initialization
	void Start () {

        //admob ads
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
        // Preloads an interstitial so the first AdmobInter call has one ready.
        Admob.Instance().loadInterstitial();
     
        //unity ads
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

		//heyzap ads
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();

        //startapp ads
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {

	}

    public void AdmobInter()
    {
        Admob.Instance().showInterstitial();
        // Reloads right after showing so the next call has an ad, as StartApp and Applovin do.
        Admob.Instance().loadInterstitial();
    }

    public void Unity()
    {
        Advertisement.Show();
    }
	
	public void Heyzap()
	{
		HZInterstitialAd.Show();
	}

    public void StartApp()
    {
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();
    }

    public void Applovin()
    {
        AppLovin.ShowInterstitial();
        AppLovin.PreloadInterstitial();
    }
}
