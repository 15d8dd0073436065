using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Moves every rover found at start to one random spawn point whenever any collider enters this
/// trigger.
/// </summary>
public class GotoJump : MonoBehaviour {

    // Refrence variables rover objects instance

    GameObject rover1;
    GameObject rover2;
    GameObject rover3;

    // camera refrence variables

    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;

    public GameObject rcccam1;
    public GameObject rcccam2;
    public GameObject rcccam3;

    // the array of spawn positions instance for enable give array in inspector

    public GameObject[] spawnPositions;

    // for start methode
  
    void Start () 
	{
        // finding these objects
        rover1 = GameObject.Find("Rover");
        // Looked up once by exact name; a rover missing here stays null and is skipped on every
        // trigger.
        rover2 = GameObject.Find("Rover1");
        rover3 = GameObject.Find("Rover2");
    }

    void Update () {
	
	}

    // on trigger enter

    void OnTriggerEnter(Collider other)
    {
     // the random function below generating random values below 12
        int spawnIndex = Random.Range(0,12);
        // The int overload excludes 12, so spawnIndex is 0 to 11 and spawnPositions needs at least
        // 12 entries.
        Debug.Log("Random value is :  " + spawnIndex);

        Debug.Log("Car Entered");
	  
        // rover1 instance
        if (rover1) 
		{
            // making change in the initial rover1 object instance
            Debug.Log("position Changed");
            // All three rovers share spawnIndex, taking its position and rotation.
            rover1.transform.position = spawnPositions[spawnIndex].transform.position; 
            rover1.transform.rotation = spawnPositions[spawnIndex].transform.rotation;
            // Clearing both velocities before Sleep leaves the rover at rest until a force or
            // collision wakes it.
            rover1.GetComponent<Rigidbody>().velocity = Vector3.zero;
            rover1.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            rover1.GetComponent<Rigidbody>().Sleep();
        }

            // rover2 initiatial instance 

        if (rover2)
        {
            rover2.transform.position = spawnPositions[spawnIndex].transform.position;
            rover2.transform.rotation = spawnPositions[spawnIndex].transform.rotation;
            rover2.GetComponent<Rigidbody>().velocity = Vector3.zero;
            rover2.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            rover2.GetComponent<Rigidbody>().Sleep();
        }

            // rover3 initiatial instance 

        if (rover3)
        {
            rover3.transform.position = spawnPositions[spawnIndex].transform.position;
            rover3.transform.rotation = spawnPositions[spawnIndex].transform.rotation;
            rover3.GetComponent<Rigidbody>().velocity = Vector3.zero;
            rover3.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            rover3.GetComponent<Rigidbody>().Sleep();
        }


    }



}
