// Stand-in for UnityEngine.Transform: an object's place and its parent and children.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();
    Transform parentTransform;

    public Vector3 localPosition;

    public Transform parent
    {
        get => parentTransform;
        set
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }
}
