// Stand-in for UnityEngine.Resources: there are no loaded assets here to unload.
namespace UnityEngine;

public static class Resources
{
    public static void UnloadUnusedAssets()
    {
    }
}
