using UnityEngine;

public class MissionCleared : MonoBehaviour {
	private GameObject car;

	// Use this for initialization
	void Start () {
		car = GameObject.FindGameObjectWithTag("Car");
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Only the car entering the trigger sets the flag, and nothing in this class clears it.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.gameObject == car) {
			MissionGamePlay.missionCleared = true;
		}
	}
}
