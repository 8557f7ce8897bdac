// Stand-in for UnityEngine.GameObject: a named object in the scene holding components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    bool active = true;

    public string tag = "Untagged";

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        components.Add(transform);
        PlayerLoop.objects.Add(this);
    }

    public Transform transform { get; }

    public bool activeSelf => active;

    internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        active = value;
        Wake();
    }

    /// <summary>Runs Awake on the behaviours here and below that have just become active.</summary>
    void Wake()
    {
        if (!activeInHierarchy)
        {
            return;
        }
        foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToArray())
        {
            behaviour.awoken = true;
            behaviour.Call("Awake", null);
        }
        foreach (Transform child in transform.children.ToArray())
        {
            child.gameObject.Wake();
        }
    }

    public T AddComponent<T>() where T : Component
    {
        return (T)AddComponent(typeof(T));
    }

    public Component AddComponent(Type type)
    {
        Component component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        // The name is copied once here, whereas Unity's component name always reads the object's
        // current name.
        component.name = name;
        components.Add(component);
        Wake();
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public T[] GetComponents<T>()
    {
        return components.OfType<T>().ToArray();
    }

    public T GetComponentInChildren<T>()
    {
        T found = GetComponent<T>();
        // Unlike Unity's default, inactive children are searched too.
        foreach (Transform child in transform.children)
        {
            if (found == null)
            {
                found = child.gameObject.GetComponentInChildren<T>();
            }
        }
        return found;
    }

    public bool CompareTag(string tag)
    {
        return this.tag == tag;
    }

    /// <summary>Calls the method on every behaviour here that has it, as a button's press does.</summary>
    public void SendMessage(string methodName, object value = null)
    {
        bool received = false;
        foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
        {
            received |= behaviour.Call(methodName, value);
        }
        if (!received)
        {
            // Unity only logs an error when nothing receives the message, but this stub throws,
            // and Program prints the message.
            throw new MissingMethodException(name + " has no receiver for " + methodName);
        }
    }

    /// <summary>Unlike the engine's, this finds inactive objects too, so a scene's root can be loaded.</summary>
    public static GameObject Find(string name)
    {
        return PlayerLoop.objects.FirstOrDefault(o => o.name == name);
    }
}
