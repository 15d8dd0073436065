using UnityEngine;
using System.Collections;
using StartApp;

public class Loading : MonoBehaviour {


    void Awake()
    {
        StartAppWrapper.showSplash();

        StartAppWrapper.loadAd();
    }
	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
        StartCoroutine(loading());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator loading()
    {

        // Build index 1 loads after five seconds; the wait does not check the ad.
        yield return new WaitForSeconds(5f);
        Application.LoadLevel(1);
    }
}
