// Stand-in for the car-controller asset (RCC): its settings, the dashboard's link to a car, and
// the car's controller. Vehicle physics and the dashboard's drawing are not rebuilt.
using UnityEngine;

public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

public class RCC_DashboardInputs : MonoBehaviour
{
    public RCC_CarControllerV3 currentCarController;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
}
