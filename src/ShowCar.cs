/*
 * Enables the car named by the string CarSelected.carSelected along with its RCC camera. It points
 * the canvas's RCC_DashboardInputs at that car's RCC_CarControllerV3 and disables the other two
 * cars and cameras. A string other than Car1, Car2 or Car3 changes nothing.
 */
using UnityEngine;

public class ShowCar : MonoBehaviour {
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;

	public GameObject rccMainCamera1;
	public GameObject rccMainCamera2;
	public GameObject rccMainCamera3;

	public GameObject mainCanvas;
	GameObject loadingSplash;
	// Use this for initialization
	void Start () {
		print ("car name: " + CarSelected.carSelected);
		// Find returns only active objects, so the splash is hidden only when it is present and
		// active.
		if (GameObject.Find ("LoadingSplash")) {
			loadingSplash = GameObject.Find ("LoadingSplash");
			loadingSplash.SetActive (false);
		}
		// This branch does not call car1.SetActive(true), so car1 keeps whatever active state the
		// scene gave it.
		if (CarSelected.carSelected == "Car1") {
			print ("c1");
		
			mainCanvas.GetComponent<RCC_DashboardInputs> ().currentCarController = car1.GetComponent<RCC_CarControllerV3> ();

			rccMainCamera1.SetActive (true);

			car2.SetActive (false);
			rccMainCamera2.SetActive (false);
			car3.SetActive (false);
			rccMainCamera3.SetActive (false);


		} else if (CarSelected.carSelected == "Car2") {
			print ("c2");
			mainCanvas.GetComponent<RCC_DashboardInputs> ().currentCarController = car2.GetComponent<RCC_CarControllerV3> ();

			car2.SetActive (true);
			rccMainCamera2.SetActive (true);

			car1.SetActive (false);
			rccMainCamera1.SetActive (false);
			car3.SetActive (false);
			rccMainCamera3.SetActive (false);

		} else if (CarSelected.carSelected == "Car3") {
			print ("c3");
			mainCanvas.GetComponent<RCC_DashboardInputs> ().currentCarController = car3.GetComponent<RCC_CarControllerV3> ();
			rccMainCamera3.SetActive (true);

			car3.SetActive (true);
			car1.SetActive (false);
			rccMainCamera1.SetActive (false);
			car2.SetActive (false);
			rccMainCamera2.SetActive (false);
		}
	}

}
