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
	/// Any collider entering the trigger sets the flag, not only the car, and nothing in this class
	/// clears it.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		MissionGamePlay.missionCleared = true;
	}
}
