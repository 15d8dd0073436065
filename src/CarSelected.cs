/*
 * Shares the chosen car's name statically; Awake resets it to Car1.
 */
using UnityEngine;

public class CarSelected : MonoBehaviour {

    public static string carSelected;

    void Awake()
    {
        carSelected = "Car1";
    }
    void Update()
    {
        Debug.Log(carSelected);
    }
	
}
