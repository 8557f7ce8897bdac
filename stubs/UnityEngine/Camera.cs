// Stand-in for UnityEngine.Camera: a camera renders nothing here; main is the one tagged "MainCamera".
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour
{
    public static Camera main => PlayerLoop.objects.FirstOrDefault(o => o.activeInHierarchy && o.CompareTag("MainCamera"))?.GetComponent<Camera>();
}
