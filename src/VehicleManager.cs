using UnityEngine;

/// <summary>
/// The vehicles of the scene; m_currentVehicleIdx is the one being driven, with its car
/// controller at the same index in VehicleRef.
/// </summary>
public class VehicleManager : MonoBehaviour
{
    public GameObject[] vehicles;
    public RCCCarController[] VehicleRef;
    public int m_currentVehicleIdx;
}
