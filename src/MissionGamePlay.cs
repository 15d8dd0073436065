/*
 * Runs a chain of timed checkpoint missions and sets up scene lighting from the mode and
 * time-of-day flags held by MainMenu. Start picks the skybox, lights and visible objects from
 * those flags. In every mode, Update takes the level from MainMenu.lvlButtonNumber and places the
 * HaloPoint target on positions[levelNumber]. On the first frame it moves the car to the previous
 * level's point, then counts down that level's time limit. Loose runs when the time reaches zero
 * and Win runs once the static missionCleared is true; each shows ads and a panel, then sets
 * Time.timeScale to 0. NextMission advances the level numbers and loads scene index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MissionGamePlay : MonoBehaviour {
	/// <summary>
	/// Limits each scene to one interstitial from Win or Loose. Start sets it true, and it goes
	/// false only after an ad network has actually shown one.
	/// </summary>
	public static bool once;
	public static bool Adpa;
	/// <summary>
	/// Zero-based index into positions and into the Update switch, so 0 is the mission logged as
	/// Level 1. It is static and outlives scene loads, but Start and every Update overwrite it.
	/// </summary>
	public static int levelNumber=1;
	/// <summary>
	/// Seconds left in the current mission. The 10 here is replaced by the level's own limit on the
	/// first Update, before any countdown happens.
	/// </summary>
	float finishTime=10.0f;

	Text finishTimeText;
	/// <summary>
	/// Guards the one-time assignment of finishTime, so the per-frame switch sets the limit only on
	/// its first pass for a level.
	/// </summary>
	bool timeAssigned=false;
	/// <summary>
	/// Guards the one-time move of the car to the previous level's point, so the car is placed on
	/// the first frame and then driven freely.
	/// </summary>
	bool doThingsOneTime=false;

	/// <summary>
	/// Static flag polled every Update. This class only ever sets it false; once it is true, Win
	/// runs every frame until NextMission or the next Awake clears it.
	/// </summary>
	public static bool missionCleared;

	public Material dayTime;
	public Material nightTime;

	GameObject logicMission;
	public GameObject missionPanel;
	GameObject haloPoint;
	/// <summary>
	/// Checkpoints indexed by level. Entry n is that level's target and entry n-1 is where the car
	/// starts. Update reads up to index 19, so reaching the last level needs 20 entries.
	/// </summary>
	public GameObject[] positions;
	GameObject car;
	public GameObject[] arrow;
	GameObject dlight;
	GameObject jumpPoints;
	/// <summary>
	/// Start deactivates the first 12 entries of whichever array matches the chosen time of day, so
	/// that array must hold at least 12 objects when that mode runs.
	/// </summary>
	public GameObject[] lightsOffDayMode;
	public GameObject[] lightsOffNightMode;
	public GameObject lightButton;
	public GameObject loosePanel;




	/// <summary>
	/// Awake gathers the scene objects that Start and Update use and clears state left from a
	/// previous run.
	/// </summary>
	void Awake(){
		// Time.timeScale is global, and Win and Loose leave it at 0, so it is reset here or the
		// scene would start frozen.
		Time.timeScale = 1;
		// Statics survive scene loads. Without this reset, a cleared flag from the previous scene
		// would call Win on the first frame.
		missionCleared = false;
		// GameObject.Find returns only active objects, so FinishTimeText, the object tagged Car,
		// the directional light and JumpPoints must be active when the scene loads. Start hides
		// JumpPoints later in mission mode.
		finishTimeText = GameObject.Find ("FinishTimeText").GetComponent<Text> ();
		finishTimeText.text = string.Empty;
		car=GameObject.FindGameObjectWithTag ("Car");
		dlight = GameObject.Find ("Directional light");
		jumpPoints = GameObject.Find ("JumpPoints");


	}

	// Use this for initialization
	void Start () {
		// Re-arms one interstitial per scene load for Win and Loose.
		once = true;
		Adpa = true;

		// LogicMission is looked up before the free-roam branches deactivate it, because Find
		// would not return it afterwards.
		logicMission = GameObject.Find ("LogicMission");
		missionPanel.SetActive (false);
		haloPoint = GameObject.Find ("HaloPoint");
		// The first matching mode and time pair wins. If no pair is set, the scene keeps its own
		// skybox, lights and objects.
		if(MainMenu.freeRoamClicked && MainMenu.dayTimeClicked){
			// Uses a fixed count of 12 rather than the array length.
			for(int i=0;i<12;i++){
				lightsOffDayMode [i].SetActive (false);

			}

			Debug.Log ("1");
			RenderSettings.skybox = dayTime;
			// Free roam hides the three arrow objects and LogicMission. The mission branches leave
			// those as the scene has them and hide JumpPoints instead.
			arrow[0].SetActive(false);
			arrow[1].SetActive(false);
			arrow[2].SetActive(false);
			logicMission.SetActive (false);

		}else if(MainMenu.freeRoamClicked && MainMenu.nightTimeClicked){
			for(int i=0;i<12;i++){
				lightsOffNightMode [i].SetActive (false);

			}
			// The light toggle button is hidden only in the two night branches.
			lightButton.SetActive(false);
			Debug.Log ("2");
			// Night dims the light found in Awake to 0.2 intensity and sets a dark grey ambient
			// sky colour, with each channel at about 0.147.
			dlight.GetComponent<Light> ().intensity = 0.2f;
			RenderSettings.skybox = nightTime;
			Color lightColor=new Color (0.1470588f,0.1470588f,0.1470588f,0);
			RenderSettings.ambientSkyColor = lightColor;
			arrow[0].SetActive(false);
			arrow[1].SetActive(false);
			arrow[2].SetActive(false);
			logicMission.SetActive (false);

		}else if(MainMenu.missionModeClicked && MainMenu.dayTimeClicked){
			for(int i=0;i<12;i++){
				lightsOffDayMode [i].SetActive (false);

			}
			jumpPoints.SetActive (false);
			Debug.Log ("3");
			RenderSettings.skybox = dayTime;
		}else if(MainMenu.missionModeClicked && MainMenu.nightTimeClicked){
			
			for(int i=0;i<12;i++){
				lightsOffNightMode [i].SetActive (false);

			}
			lightButton.SetActive(false);
			jumpPoints.SetActive (false);
			Debug.Log ("4");
			dlight.GetComponent<Light> ().intensity = 0.2f;
			Color lightColor=new Color (0.1470588f,0.1470588f,0.1470588f,0);
			RenderSettings.ambientSkyColor = lightColor;
			RenderSettings.skybox = nightTime;
		}

		Debug.Log ("default player pref is : " + PlayerPrefs.GetInt ("LevelNumber"));
		// In every case levelNumber ends up equal to lvlButtonNumber. Any nonzero button takes the
		// first branch, and the else branch is reached only when the button and the saved
		// LevelNumber are both 0, which assigns 0 as well. For example, button 3 with saved 7
		// gives level 3.
		if (MainMenu.lvlButtonNumber!=0||MainMenu.lvlButtonNumber!= PlayerPrefs.GetInt ("LevelNumber") || MainMenu.lvlButtonNumber < PlayerPrefs.GetInt ("LevelNumber")) {
			levelNumber = MainMenu.lvlButtonNumber;

		} else {
			levelNumber = PlayerPrefs.GetInt ("LevelNumber");
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Repeated every frame, so a change to MainMenu.lvlButtonNumber takes effect on the next
		// frame. This also means PlayerPrefs is read every frame.
		if (MainMenu.lvlButtonNumber!=0||MainMenu.lvlButtonNumber!= PlayerPrefs.GetInt ("LevelNumber") || MainMenu.lvlButtonNumber < PlayerPrefs.GetInt ("LevelNumber")) {
			levelNumber = MainMenu.lvlButtonNumber;

		} else {
			levelNumber = PlayerPrefs.GetInt ("LevelNumber");
		}
		Debug.Log ("Player prefs is : " + PlayerPrefs.GetInt ("LevelNumber"));
		Debug.Log ("button static number is : " + MainMenu.lvlButtonNumber);
		// Every case follows the same steps with its own index and limit. It shows positions[n]
		// and puts HaloPoint on it, moves and stops the car at positions[n-1] on the first frame,
		// sets the limit, counts down, then checks lose before win.
		switch (levelNumber) {
		// Index 0 is the first mission. It does not move the car, so the car starts wherever the
		// scene placed it.
		case 0:
			positions[0].SetActive(true);
			haloPoint.transform.position = positions[0].transform.position;
			Debug.Log ("You are on Level 1");
			// A 45 second limit at 60 frames per second is about 2700 frames of countdown.
			if(!timeAssigned){
				finishTime = 45.0f;
				timeAssigned=true;
			}
			// Time.deltaTime is 0 while Time.timeScale is 0, so after Win or Loose the countdown
			// stops while the switch keeps running each frame. The last decrement can step below
			// zero: 0.01 minus 0.0167 shows -0.01 for that frame, and the else branch shows 0.00
			// on the next.
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			// Once time is out, Loose runs on every frame because nothing here resets finishTime.
			// The once flag stops repeated interstitials, but the banner request and panel
			// activation repeat.
			if(finishTime<=0){
				Loose ();
			}
			// Checked after the timeout. If the mission clears on the same frame the time runs
			// out, both Loose and Win run and both panels show.
			if (missionCleared) {
				Win ();
			}
			break;
		case 1:
			positions[1].SetActive(true);
			haloPoint.transform.position = positions[1].transform.position;
		
			Debug.Log ("You are on Level 2");
			// Moves the car to the previous level's target, positions[0]. Zeroing both linear and
			// angular velocity stops the Rigidbody from carrying its old speed and spin into the
			// new start.
			if(!doThingsOneTime){
				car.transform.position = positions[0].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 50.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 2:
			Debug.Log ("You are on Level 3");
			positions[2].SetActive(true);
			haloPoint.transform.position = positions[2].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[1].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 65.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 3:
			Debug.Log ("You are on Level 4");
			positions[3].SetActive(true);
			haloPoint.transform.position = positions[3].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[2].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 75.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 4:
			Debug.Log ("You are on Level 5");
			positions[4].SetActive(true);
			haloPoint.transform.position = positions[4].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[3].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 70.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 5:
			Debug.Log ("You are on Level 6");
			positions[5].SetActive(true);
			haloPoint.transform.position = positions[5].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[4].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 50.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 6:
			Debug.Log ("You are on Level 7");
			positions[6].SetActive(true);
			haloPoint.transform.position = positions[6].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[5].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 40.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 7:
			Debug.Log ("You are on Level 8");
			positions[7].SetActive(true);
			haloPoint.transform.position = positions[7].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[6].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 50.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}

			if (missionCleared) {
				Win ();
			}
			break;
		case 8:
			Debug.Log ("You are on Level 9");
			positions[8].SetActive(true);
			haloPoint.transform.position = positions[8].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[7].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 40.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 9:
			Debug.Log ("You are on Level 10");
			positions[9].SetActive(true);
			haloPoint.transform.position = positions[9].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[8].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 40.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 10:
			Debug.Log ("You are on Level 11");
			positions[10].SetActive(true);
			haloPoint.transform.position = positions[10].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[9].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 50.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 11:
			Debug.Log ("You are on Level 12");
			positions[11].SetActive(true);
			haloPoint.transform.position = positions[11].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[10].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 70.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 12:
			Debug.Log ("You are on Level 13");
			positions[12].SetActive(true);
			haloPoint.transform.position = positions[12].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[11].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 40.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 13:
			Debug.Log ("You are on Level 14");
			positions[13].SetActive(true);
			haloPoint.transform.position = positions[13].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[12].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 40.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 14:
			Debug.Log ("You are on Level 15");
			positions[14].SetActive(true);
			haloPoint.transform.position = positions[14].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[13].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 45.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 15:
			Debug.Log ("You are on Level 16");
			positions[15].SetActive(true);
			haloPoint.transform.position = positions[15].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[14].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 70.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 16:
			Debug.Log ("You are on Level 17");
			positions[16].SetActive(true);
			haloPoint.transform.position = positions[16].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[15].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 90.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}

			if (missionCleared) {
				Win ();
			}
			break;
		case 17:
			Debug.Log ("You are on Level 18");
			positions[17].SetActive(true);
			haloPoint.transform.position = positions[17].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[16].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 80.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 18:
			Debug.Log ("You are on Level 19");
			positions[18].SetActive(true);
			haloPoint.transform.position = positions[18].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[17].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 34.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;
		case 19:
			Debug.Log ("You are on Level 20");
			positions[19].SetActive(true);
			haloPoint.transform.position = positions[19].transform.position;
			if(!doThingsOneTime){
				car.transform.position = positions[18].transform.position;
				car.GetComponent<Rigidbody>().velocity=Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				doThingsOneTime=true;
			}
			if(!timeAssigned){
				finishTime = 80.0f;
				timeAssigned=true;
			}
			if(finishTime>0){
				finishTime -= Time.deltaTime;
				finishTimeText.text="Remaining Time : "+ finishTime.ToString("F2");
			}else{
				finishTimeText.text="Remaining Time : 0.00";
			}

			if(finishTime<=0){
				Loose ();
			}
			if (missionCleared) {
				Win ();
			}
			break;

		// Any levelNumber outside 0 to 19 only logs, so no target, timer, Win or Loose runs.
		default:
			Debug.Log ("There are no more levels");
			break;
		}
	}

	/// <summary>
	/// Restores Time.timeScale, which Win and Loose set to 0, clears the per-level flags, advances
	/// the level numbers, then loads the next scene.
	/// </summary>
	public void NextMission(){
		Time.timeScale = 1;
		missionCleared = false;
		timeAssigned = false;
		doThingsOneTime = false;
		// Saved progress is written only when the button number equals the saved number, so a
		// replayed level never lowers it. For example, saved 5 and button 5 with levelNumber 5
		// gives button 6 and saved 6. Button 3 with saved 5 only moves the button to 4.
		if (MainMenu.lvlButtonNumber == PlayerPrefs.GetInt ("LevelNumber")) {
			MainMenu.lvlButtonNumber++;
			PlayerPrefs.SetInt ("LevelNumber", levelNumber + 1);
		} else {
			Debug.Log ("remaining work for tomorrow");
			if (MainMenu.lvlButtonNumber == PlayerPrefs.GetInt ("LevelNumber")) {
				MainMenu.lvlButtonNumber++;
				PlayerPrefs.SetInt ("LevelNumber", levelNumber + 1);

			} else {
				MainMenu.lvlButtonNumber++;
			}
		}

		// Loads the scene at build index 2, so reordering the build scene list changes the
		// destination. The statics levelNumber and MainMenu.lvlButtonNumber keep their values
		// across the load.
		Application.LoadLevel (2);

	}
	/// <summary>
	/// Update calls this every frame while missionCleared is true, so the interstitial is retried
	/// frame by frame until a network is ready: Unity Ads first, then Heyzap, then AdMob. The
	/// medium rectangle banner is requested on every call.
	/// </summary>
	void Win(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0,"defaultBanner");
		if (once == true) {
			
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
				once = false;
			} else if (Heyzap.HZInterstitialAd.IsAvailable()) {
				Heyzap.HZInterstitialAd.Show();
				once = false;
			} else if (admob.Admob.Instance().isInterstitialReady()) {
				admob.Admob.Instance().showInterstitial();
				once = false;
			}
		}

		missionPanel.SetActive (true);
		// Freezes physics and Time.deltaTime, which stops both the car and the countdown.
		// NextMission or the next Awake sets it back to 1.
		Time.timeScale = 0;
	}
	/// <summary>
	/// Uses the same ad order as Win but shows loosePanel. With time frozen, Update keeps calling
	/// this every frame.
	/// </summary>
	void Loose(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0,"defaultBanner");
		if (once == true) {
			
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
				once = false;
			} else if (Heyzap.HZInterstitialAd.IsAvailable()) {
				Heyzap.HZInterstitialAd.Show();
				once = false;
			} else if (admob.Admob.Instance().isInterstitialReady()) {
				admob.Admob.Instance().showInterstitial();
				once = false;
			}
		}
		loosePanel.SetActive (true);
		Time.timeScale = 0;
		Debug.Log ("You Loose");
	}
}
