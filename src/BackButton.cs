/*
 * Pauses the game behind ads. PauseAds shows an AdMob banner, offers one interstitial from the
 * first ready network, then stops scaled time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class BackButton : MonoBehaviour
{
	public static bool once;
	public static bool Adpa;

	void Start ()
	{
		// Reset on each Start, so a newly loaded scene runs unpaused and can show one pause
		// interstitial.
		once = true;
		Adpa = true;
		Time.timeScale = 1;
	}


	void Update ()
	{

	}


	public void BackAds ()
	{
		
	}
	public void PauseAds ()
	{


		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

		// Only a network that is ready clears the flag; if none is ready, the next pause tries
		// again.
		if (once == true) {
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
				once = false;

			} else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.Show ();
				once = false;
			} else if (admob.Admob.Instance ().isInterstitialReady ()) {			
				admob.Admob.Instance ().showInterstitial ();	
				once = false;
			} 
		}

		Time.timeScale = 0;
	}
}
