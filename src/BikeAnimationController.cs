using UnityEngine;

/// <summary>
/// The rider on the bike. resetBike puts the rider back where it sat when it was first shown.
/// </summary>
public class BikeAnimationController : MonoBehaviour
{
    Vector3 seat;

    void Awake()
    {
        seat = transform.localPosition;
    }

    public void resetBike()
    {
        transform.localPosition = seat;
    }
}
