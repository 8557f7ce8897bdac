// Stand-in for iTween, the tweening library: only MoveFrom along local x, eased out cubically.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeOutCubic }

    float from;
    float to;
    float duration;
    float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    /// <summary>Puts the object at the local "x" given and eases it back to where it was over "time".</summary>
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.to = target.transform.localPosition.x;
        tween.from = Convert.ToSingle(args["x"]);
        tween.duration = Convert.ToSingle(args["time"]);
        target.transform.localPosition.x = tween.from;
    }

    void Update()
    {
        elapsed = Math.Min(duration, elapsed + Time.deltaTime);
        float left = 1 - elapsed / duration;
        transform.localPosition.x = to + (from - to) * left * left * left;
        enabled = elapsed < duration;
    }
}
