using UnityEngine;

/// <summary>
/// A bike's wheels. isLevelFinished is set when the level ends.
/// </summary>
public class WheelControllerGenericNew : MonoBehaviour
{
    public static bool isLevelFinished;

    /// <summary>
    /// Gives the bike its physics back after it was held still.
    /// </summary>
    public void addPhysics()
    {
        GetComponent<Rigidbody>().isKinematic = false;
    }
}
