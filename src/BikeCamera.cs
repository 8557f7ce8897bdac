using UnityEngine;

/// <summary>
/// The camera that follows the bike. It keeps the view's height, distance and angle, and passes
/// the riding presses on to the bike it follows.
/// </summary>
public class BikeCamera : MonoBehaviour
{
    public BikeControl target;
    public float height = 2f;
    public float distance = 5f;
    public float Angle = 10f;
    public bool isAutoAccel;
    // 0 behind the bike, 1 from the rider's eyes.
    public int cameraView;

    public void CameraSwitch()
    {
        cameraView = (cameraView + 1) % 2;
    }

    public void BikeSteer(float steer)
    {
        target.steer = steer;
    }

    public void BikeBrake(float accel, bool braking)
    {
        target.accel = accel;
        target.brake = braking;
    }

    public void BikeShift(bool shift)
    {
        target.shift = shift;
    }

    public void BikeAccelForward(float push)
    {
        target.accelForward = push;
    }

    /// <summary>
    /// Stops the bike and holds it still until BikeReset lets it go.
    /// </summary>
    public void RestBike()
    {
        target.steer = 0;
        target.accel = 0;
        BikeReset(true);
    }

    public void BikeReset(bool hold)
    {
        target.GetComponent<Rigidbody>().isKinematic = hold;
    }
}
