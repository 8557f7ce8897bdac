// Stand-in for UnityEngine.Component: a part of a game object.
namespace UnityEngine;

public class Component : Object
{
    /// <summary>
    /// Unlike Unity's read-only property, this one is set by AddComponent.
    /// </summary>
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    public T GetComponentInChildren<T>()
    {
        return gameObject.GetComponentInChildren<T>();
    }

    public bool CompareTag(string tag)
    {
        return gameObject.CompareTag(tag);
    }
}
