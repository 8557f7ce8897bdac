// Stand-in for UnityEngine.Application: opening an address prints it; loading a scene activates its root object.
namespace UnityEngine;

public static class Application
{
    public static void OpenURL(string url)
    {
        Debug.Log("Opening " + url);
    }

    public static AsyncOperation LoadLevelAsync(string name)
    {
        GameObject.Find(name).SetActive(true);
        return new AsyncOperation();
    }
}
