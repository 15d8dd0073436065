/*
 * Drives the car-selection screen. Previous and Next move carNumber within 1 to 3 and rebuild the
 * name carSelected from it. Every frame, Update shows only that car's model. It then either
 * publishes the name to CarSelected.carSelected or, if the car is still locked, shows the lock
 * texts and its ad button and disables the select button. Car1 needs no unlock; Car2 and Car3
 * unlock when their ad method manages to show an ad from Unity Ads, Heyzap or AdMob. The unlock
 * flags are plain instance fields, so they start false in each new instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;
using Heyzap;

public class SelectCar : MonoBehaviour {

    string carSelected;
    public GameObject[] car;
    GameObject car1;
    GameObject car2;
    GameObject car3;
    /// <summary>
    /// Unlock flags, set only by the two ad methods below and never cleared in this class.
    /// </summary>
    bool addForCar2Viewed;
    bool addForCar3Viewed;
    int carNumber;
    string isCreated;
    public GameObject selectButton;
    public GameObject lockedText;
    public GameObject additionalText;
    public GameObject btnAdCar2;
    public GameObject btnAdCar3;
    /// <summary>
    /// Cleared when an unlock ad is shown. Each unlock method shows its ad only while its own car
    /// is locked.
    /// </summary>
    public static bool once;
    public static bool Adpa;

    /// <summary>
    /// GameObject.Find sees only active objects, so Car1, Car2 and Car3 must be active when Awake
    /// runs; Update then toggles them.
    /// </summary>
    void Awake()
    {
        car1 = GameObject.Find("Car1");
        car2 = GameObject.Find("Car2");
        car3 = GameObject.Find("Car3");
    }
	// Use this for initialization
	void Start () {
        lockedText.SetActive(false);
        additionalText.SetActive(false);
        carNumber = 1;
        isCreated = "false";
        carSelected = "Car1";
        once = true;
        Adpa = true;
    }
	
	// Update is called once per frame
	void Update () {
		
        // Car1's case always clears both ad buttons and the lock texts.
        if (carSelected == "Car1")
        {
            btnAdCar2.SetActive(false);
            btnAdCar3.SetActive(false);
            lockedText.SetActive(false);
            additionalText.SetActive(false);
            selectButton.GetComponent<Button>().interactable = true;
            car2.SetActive(false);
            car1.SetActive(true);
            car3.SetActive(false);
            CarSelected.carSelected = "Car1";
        }
        // Only the unlocked case writes CarSelected.carSelected, so browsing to a locked car
        // leaves the earlier name in place: from Car1, Next to a locked Car2 keeps Car1 published.
        if (carSelected == "Car2")
        {
            btnAdCar3.SetActive(false);
            car1.SetActive(false);
            car2.SetActive(true);
            car3.SetActive(false);
            if (addForCar2Viewed == true)
            {
                btnAdCar2.SetActive(false);
                lockedText.SetActive(false);
                additionalText.SetActive(false);
                selectButton.GetComponent<Button>().interactable = true;
                CarSelected.carSelected = "Car2";
            }
            else
            {
                btnAdCar2.SetActive(true);
                Debug.Log("Car 2 Locked");
                lockedText.SetActive(true);
                additionalText.SetActive(true);
                selectButton.GetComponent<Button>().interactable = false;
            }
        }
        if (carSelected == "Car3")
        {
            btnAdCar2.SetActive(false);
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(true);
            if(addForCar3Viewed == true)
            {
                btnAdCar3.SetActive(false);
                lockedText.SetActive(false);
                additionalText.SetActive(false);
                selectButton.GetComponent<Button>().interactable = true;
                CarSelected.carSelected = "Car3";
            }
            else
{
                btnAdCar3.SetActive(true);
                lockedText.SetActive(true);
                additionalText.SetActive(true);
                selectButton.GetComponent<Button>().interactable = false;
                Debug.Log("Car 3 Locked");
            }
        }


    }

    public void Previous()
    {
        // Stops at 1: from carNumber 1 the call does nothing; from 3 it gives 2 and the name Car2.
        if (carNumber > 1)
        {
            carNumber--;
            carSelected = "Car" + carNumber;

        }
    }


    public void Next()
    {
        // Stops at 3, the highest of the three cases Update handles.
        if (carNumber < 3)
        {
            carNumber++;
            carSelected = "Car" + carNumber;
        }
    }

    /// <summary>
    /// Tries Unity Ads, then Heyzap, then AdMob, and shows the first that is ready. The car unlocks
    /// as soon as an ad is shown, without waiting for it to finish. If none is ready, nothing
    /// changes and the ad button stays.
    /// </summary>
    public void AddForCar2Viewed()
    {
        if (addForCar2Viewed == false)
        {

            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                addForCar2Viewed = true;
                once = false;
            }
            else if(HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
                addForCar2Viewed = true;
                once = false;
            }
            else if(Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
                addForCar2Viewed = true;
                once = false;
            }
        }
    }

    /// <summary>
    /// Same provider order and rules as AddForCar2Viewed, for Car3.
    /// </summary>
    public void AddForCar3Viewed()
    {
        if (addForCar3Viewed == false)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                addForCar3Viewed = true;
                once = false;
            }
            else if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
                addForCar3Viewed = true;
                once = false;
            }

            else if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
                addForCar3Viewed = true;
                once = false;
            }
        }
    }

}
