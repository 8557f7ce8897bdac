// Stand-in for UnityEngine.Object, the engine's base of every scene object.
namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public string name { get; set; }

    /// <summary>True while the object exists and is not destroyed, as `if (target)` reads it.</summary>
    public static implicit operator bool(Object obj)
    {
        return obj is not null && !obj.destroyed;
    }

    /// <summary>The game object goes at the end of the frame.</summary>
    public static void Destroy(Object obj)
    {
        PlayerLoop.destroying.Add(obj);
    }

    /// <summary>Loading a scene here unloads nothing, so every object already stays.</summary>
    public static void DontDestroyOnLoad(Object target)
    {
    }

    public static T FindObjectOfType<T>() where T : Object
    {
        foreach (GameObject gameObject in PlayerLoop.objects)
        {
            if (gameObject.activeInHierarchy && gameObject.GetComponent<T>() is T found)
            {
                return found;
            }
        }
        return null;
    }
}
