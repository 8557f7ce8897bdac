using UnityEngine;

/// <summary>
/// A bike: its settings, its modes and the inputs that the BikeCamera sets.
/// </summary>
public class BikeControl : MonoBehaviour
{
    public BikeSetting bikeSetting = new BikeSetting();
    public bool isRotation;
    public bool isControls = true;
    public float steer;
    public float accel;
    public float accelForward;
    public bool brake;
    public bool shift;

    public void MuteAllSounds(bool mute)
    {
        GetComponent<AudioSource>().mute = mute;
    }

    [System.Serializable]
    public class BikeSetting
    {
        public float accel = 1f;
        public float brakeAccel = 0.5f;
        public BikeAnimationController bikeAnimationController;
    }
}
