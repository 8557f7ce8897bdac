// Stand-in for UnityEngine.Rigidbody: no physics runs here; a kinematic body is held still.
namespace UnityEngine;

public class Rigidbody : Component
{
    public bool isKinematic;
}
