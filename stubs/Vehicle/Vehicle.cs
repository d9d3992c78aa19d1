// Stand-in for the vehicle-physics asset that the scripts drive (CarCameras, CarDynamics,
// Drivetrain, Wheel and the rest). No physics is simulated: the classes hold the fields the
// scripts set and read, and the two methods they call do their bookkeeping.
using UnityEngine;

public class CarCameras : MonoBehaviour
{
    public enum Cameras { FixedTo, SmoothLookAt, MouseOrbit, Map }
    public Cameras mycamera;
    public Transform mtarget, target, myTransform;
    public bool activator, fixedLook, driverView, dampFixedCamera, mouseOrbitFixedCamera;
    public float distance, distanceMin, distanceMax, height, pitchAngle, yawAngle, x, y, rotationDamping, heightDamping;

    void Awake()
    {
        myTransform = transform;
    }
}

public class CarDynamics : MonoBehaviour
{
    public Skidmarks skidmarks;
    public string controller;

    // "mouse" and "mobile" hand the car to that controller; "external" to neither.
    public void SetController(string name)
    {
        controller = name;
        MouseCarController mouse = GetComponent<MouseCarController>();
        MobileCarController mobile = GetComponent<MobileCarController>();
        if (mouse != null) mouse.enabled = name == "mouse";
        if (mobile != null) mobile.enabled = name == "mobile";
    }
}

public class Drivetrain : MonoBehaviour
{
    public bool automatic, engineRunning;
    public int gear;
    public float velo, wheelTireVelo, drivetrainInertia, rotationalInertia, engineInertia;
    public GameObject light, firtly;

    public void StartEngine() { engineRunning = true; }
}

public class Wheel : MonoBehaviour
{
    public float radius, rimRadius, angularVelocity;
    public Vector3 wheelVelo;
}

public class MouseCarController : MonoBehaviour
{
    public Transform target_1, target_2, target_3, target_4, mini;
    public int line;
    public bool isComp, brake2;
    public float random_velocity;
    public string body_name;
}

public class MobileCarController : MonoBehaviour
{
    public float steeringWheelsteerAngle;
    public bool ABS, ESP, TCS;
}

public class SoundController : MonoBehaviour
{
    public AudioClip engineThrottle, engineNoThrottle, ABSTrigger, shiftTrigger, crashHiSpeed, crashLowSpeed;
    public float engineThrottleVolume, engineNoThrottleVolume, crashHighVolume;
}

public class CarDamage : MonoBehaviour
{
    public bool isON, repair;
}

public class DashBoard : MonoBehaviour
{
    public GameObject menu;
}

public class Axles : MonoBehaviour { }
public class BrakeLights : MonoBehaviour { }
public class FuelTank : MonoBehaviour { }
public class Skidmarks : MonoBehaviour { }
