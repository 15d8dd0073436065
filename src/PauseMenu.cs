/*
 * Swaps the AdMob banner while this menu is in the scene and leaves for the "Loading" scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour {
	public static bool once;

	public static bool Adpa;

	public GameObject loadingPanel;


	private void Start(){
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
	}

	private void Update(){

	}
	public void GotoHome(){

		// Time.timeScale is global, so a value of 0 would otherwise carry into the next scene.
		Time.timeScale = 1;
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
		// After showing the ready interstitial, a new one is requested so a later call can find
		// one ready.
		if (admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
		SceneManager.LoadScene ("Loading");

	}

	IEnumerator loadingpanelOn(){

		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 this wait never ends.
		yield return new WaitForSeconds(5f);	
	admob.Admob.Instance().removeBanner("defaultBanner");
		SceneManager.LoadScene ("Loading");
	
	}

}
