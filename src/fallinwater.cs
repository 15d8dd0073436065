/*
 * Fails the player when this object enters a trigger tagged "fail": it shows one interstitial and
 * the fail panel, then sets Time.timeScale to 0. Start resets both per scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class fallinwater : MonoBehaviour {
	public static bool once;
	public static bool Adpa;
	public GameObject failpanel;

	// Use this for initialization
	void Start () {
		once = true;
		Adpa = true;
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider collision)
	{

		if (collision.gameObject.tag == "fail")
        {
            // once is cleared only when an ad was actually shown, so a later fail contact tries
            // again. The order is Unity Ads, then Heyzap, then AdMob.
            if (once == true)
            {

                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    once = false;
                }
				else if (Heyzap.HZInterstitialAd.IsAvailable()) {
					Heyzap.HZInterstitialAd.Show();
					once = false;
				}
				else if (admob.Admob.Instance().isInterstitialReady()) {
					admob.Admob.Instance().showInterstitial();
					once = false;
				}
            }
			failpanel.SetActive (true);
			Time.timeScale = 0;

        }
	}
}
