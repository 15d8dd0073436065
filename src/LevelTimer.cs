/*
 * Counts a level down from 65 seconds and shows the time left as minutes and seconds. At five
 * seconds it shows the fail panel and stops scaled time. At zero it shows a banner and, once per
 * Start, an interstitial from the first ready network.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelTimer : MonoBehaviour
{

		public GameObject timeView;
		public Text timeText;
		public Text timeAlert;
		public GameObject levelFail;
		public static float startTime;
		public static bool stop;
		public static bool AdOnce;
		public static bool Adpa;
		public GameObject ResumeButton;


		void Start ()
		{
				startTime = 65;
				AdOnce = true;
				Adpa = true;
		}

		void Update ()
		{
				// Play freezes at five seconds left, so the rest counts in real time.
				startTime -= startTime <= 5 ? Time.unscaledDeltaTime : Time.deltaTime;
				// The integer cast truncates, so 65.7 gives "1" and "5", shown as "1:5" with no
				// zero padding.
				string minutes = ((int)startTime / 60).ToString ();
				string seconds = ((int)startTime % 60).ToString ("f0");

				timeText.text = minutes + ":" + seconds;

				if (startTime <= 5) {
					
						levelFail.SetActive (true);
						Time.timeScale = 0;


				}
				if (startTime <= 0) {

						admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
						// AdOnce blocks repeat interstitials in later frames; StartApp is the last
						// fallback, so the first pass always clears it.
						if (AdOnce == true) {
								if (Advertisement.IsReady ()) {
										Advertisement.Show ();
										AdOnce = false;
								} else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
										Heyzap.HZInterstitialAd.Show ();
										AdOnce = false;
								} else if (admob.Admob.Instance ().isInterstitialReady ()) {			
										admob.Admob.Instance ().showInterstitial ();	
										admob.Admob.Instance ().loadInterstitial ();
										AdOnce = false;
								} else {
										StartApp.StartAppWrapper.showAd ();
										StartApp.StartAppWrapper.loadAd ();
										AdOnce = false;
								}
						}
						levelFail.SetActive (true);


				}

		}
}
