using UnityEngine;

/// <summary>
/// A bike's nitro boost.
/// </summary>
public class VehicleNitro : MonoBehaviour
{
    public bool isBoosting;
}
