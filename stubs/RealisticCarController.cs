// Stand-in for the Realistic Car Controller package, its traffic AI (AICarScript) and the camera
// script SmoothFollow. They drive cars and cameras through the engine's physics, which is not
// rebuilt here: these hold what the game sets.
using System.Collections.Generic;
using UnityEngine;

public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float maxspeed;
    public float engineTorque;
    public float brakeTorque;
}

public class RCC_AIWaypointsContainer : MonoBehaviour
{
    public List<Transform> waypoints = new List<Transform>();
}

public class RCC_AICarController : MonoBehaviour
{
    public RCC_AIWaypointsContainer waypointsContainer;
    public int currentWaypoint;
}

public class RCC_UIController : MonoBehaviour
{
    public bool pressing;
}

public class AICarScript : MonoBehaviour
{
    public Transform PathGroup;
    public int currentPathobj;
}

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
}
