/*
 * Switches the selected car between two views, one pair of camera objects per car. ChangeCam reads
 * the car name held in CarSelected.carSelected and the static cameraChanged flag to pick a
 * direction. From the rcccam view it hides that car's body and wheel renderers, turns on its cam
 * object and turns off its rcccam object. From the other view it does the reverse. Only the
 * objects for the matching car are touched, so fields for a car that is never selected are never
 * read.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeCamera : MonoBehaviour
{
    /// <summary>
    /// Paired by number with rcccam1 to rcccam3: ChangeCam always switches one member of a pair on
    /// and the other off.
    /// </summary>
    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;
    public GameObject rcccam1;
    public GameObject rcccam2;
    public GameObject rcccam3;
    /// <summary>
    /// Rendered parts of each car: five for Car1, seven for Car2, six for Car3. Each must carry a
    /// MeshRenderer, or GetComponent returns null and setting enabled throws.
    /// </summary>
    public GameObject car1Mesh;
    public GameObject car1FL;
    public GameObject car1FR;
    public GameObject car1RL;
    public GameObject car1RR;
    public GameObject car2Mesh1Wheel;
    public GameObject car2Mesh2;
    public GameObject car2Mesh3;
    public GameObject car2FL;
    public GameObject car2FR;
    public GameObject car2RL;
    public GameObject car2RR;
    public GameObject car3Mesh1;
    public GameObject car3Mesh2;
    public GameObject car3FL;
    public GameObject car3FR;
    public GameObject car3RL;
    public GameObject car3RR;
    /// <summary>
    /// Static, so the view state is shared; Start clears it, as each scene opens in the rcccam
    /// view.
    /// </summary>
    public static bool cameraChanged = false;

    // Use this for initialization
    void Start()
    {
        cameraChanged = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Each call flips the view once. Because carSelected holds a single string, at most one of the
    /// three blocks in either branch runs, even though they are separate ifs. If the name is none
    /// of Car1, Car2 or Car3, nothing changes and the flag keeps its value.
    /// </summary>
    public void ChangeCam()
    {
        if (cameraChanged == false)
        {
            if (CarSelected.carSelected == "Car1")
            {
                // Only the renderers are disabled: the objects stay active, so their colliders and
                // scripts keep working while the car is invisible.
                car1Mesh.GetComponent<MeshRenderer> ().enabled = false;
                car1FL.GetComponent<MeshRenderer> ().enabled = false;
                car1FR.GetComponent<MeshRenderer>().enabled = false;
                car1RL.GetComponent<MeshRenderer> ().enabled = false;
                car1RR.GetComponent<MeshRenderer> ().enabled = false;
                // Example: with Car1 selected and the flag false, cam1 goes on, rcccam1 goes off
                // and the flag becomes true, so the next call takes the else branch.
                cam1.SetActive(true);
                rcccam1.SetActive(false);
                cameraChanged = true;
            }
            if (CarSelected.carSelected == "Car2")
            {
                car2Mesh1Wheel.GetComponent<MeshRenderer> ().enabled = false;
                car2Mesh2.GetComponent<MeshRenderer> ().enabled = false;
                car2Mesh3.GetComponent<MeshRenderer> ().enabled = false;
                car2FL.GetComponent<MeshRenderer> ().enabled = false;
                car2FR.GetComponent<MeshRenderer> ().enabled = false;
                car2RL.GetComponent<MeshRenderer> ().enabled = false;
                car2RR.GetComponent<MeshRenderer> ().enabled = false;
                cam2.SetActive(true);
                rcccam2.SetActive(false);
                cameraChanged = true;
            }
            if (CarSelected.carSelected == "Car3")
            {
                car3Mesh1.GetComponent<MeshRenderer> ().enabled = false;
                car3Mesh2.GetComponent<MeshRenderer> ().enabled = false;
                car3FL.GetComponent<MeshRenderer> ().enabled = false;
                car3FR.GetComponent<MeshRenderer> ().enabled = false;
                car3RL.GetComponent<MeshRenderer> ().enabled = false;
                car3RR.GetComponent<MeshRenderer> ().enabled = false;
                cam3.SetActive(true);
                rcccam3.SetActive(false);
                cameraChanged = true;
            }
        }
        else
        {
            // The extra cam1 test uses Unity's object truth check, which is false when the
            // reference is unassigned or destroyed; the block is then skipped and cameraChanged
            // stays true.
            if (CarSelected.carSelected == "Car1" && cam1)
            {
                car1Mesh.GetComponent<MeshRenderer> ().enabled = true;
                car1FL.GetComponent<MeshRenderer> ().enabled = true;
                car1FR.GetComponent<MeshRenderer> ().enabled = true;
                car1RL.GetComponent<MeshRenderer> ().enabled = true;
                car1RR.GetComponent<MeshRenderer> ().enabled = true;
                // Returns to the rcccam view, matching the false flag that Start sets.
                rcccam1.SetActive(true);
                cam1.SetActive(false);
                cameraChanged = false;
            }
            if (CarSelected.carSelected == "Car2" && cam2)
            {
                car2Mesh1Wheel.GetComponent<MeshRenderer> ().enabled = true;
                car2Mesh2.GetComponent<MeshRenderer> ().enabled = true;
                car2Mesh3.GetComponent<MeshRenderer> ().enabled = true;
                car2FL.GetComponent<MeshRenderer> ().enabled = true;
                car2FR.GetComponent<MeshRenderer> ().enabled = true;
                car2RL.GetComponent<MeshRenderer> ().enabled = true;
                car2RR.GetComponent<MeshRenderer> ().enabled = true;
                rcccam2.SetActive(true);
                cam2.SetActive(false);
                cameraChanged = false;
            }
            if (CarSelected.carSelected == "Car3" && cam3)
            {
                car3Mesh1.GetComponent<MeshRenderer> ().enabled = true;
                car3Mesh2.GetComponent<MeshRenderer> ().enabled = true;
                car3FL.GetComponent<MeshRenderer> ().enabled = true;
                car3FR.GetComponent<MeshRenderer> ().enabled = true;
                car3RL.GetComponent<MeshRenderer> ().enabled = true;
                car3RR.GetComponent<MeshRenderer> ().enabled = true;
                rcccam3.SetActive(true);
                cam3.SetActive(false);
                cameraChanged = false;
            }

        }

    }

    void Turncar1MeshOff()
    {

    }
    void Turncar1MeshOn()
    {

    }

    void Turncar2MeshOff()
    {

    }

    void Turncar2MeshOn()
    {
    }

    void Turncar3MeshOff()
    {
    }

    void Turncar3MeshOn()
    {
    }


}
