using UnityEngine;

public class ManagerOnTruck : MonoBehaviour
{
    public bool TailerActive;
    /// <summary>
    /// When set, UIManager.SetControls leaves the second control toggle as it is.
    /// </summary>
    public bool TempTest;
}
