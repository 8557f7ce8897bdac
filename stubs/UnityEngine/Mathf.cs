// Stand-in for UnityEngine.Mathf: the one function the scripts use.
namespace UnityEngine;

public static class Mathf
{
    public static float Floor(float f)
    {
        return (float)System.Math.Floor(f);
    }
}
