using UnityEngine;

/// <summary>
/// Faces HaloPoint every frame; MissionGamePlay moves HaloPoint to the active checkpoint.
/// </summary>
public class PointerLookAt : MonoBehaviour {
	GameObject checkPointHalo;
	// Use this for initialization
	void Start () {
		checkPointHalo = GameObject.Find ("HaloPoint");
	}
	
	// Update is called once per frame
	void Update () {

		transform.LookAt (checkPointHalo.transform);
	}
}
