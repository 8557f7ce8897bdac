using UnityEngine;

/// <summary>
/// Instance is the T in the scene, or a new object holding one when the scene has none.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance
    {
        get
        {
            T instance = FindObjectOfType<T>();
            if (instance == null)
            {
                instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }
}
