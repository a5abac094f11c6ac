// Stand-in for the vehicle-physics asset (no physics here): the trailer and car controller with
// only the members the game's scripts call.
using UnityEngine;

public class RCCTruckTrailer : MonoBehaviour
{
    public Transform centerOfMass;
}

public class RCCCarController : MonoBehaviour
{
    public bool steeringWheelControl;
    public float gasInput;
    public float brakeInput;
    public float steerInput;
    public float handbrakeInput;
}
