// Stand-in for the engine's player loop: it keeps the scene's objects and runs frames of 1/32 s.
// Each frame: Start once for new behaviours, Update, the coroutines and Invoke calls that are due,
// LateUpdate, then the objects destroyed during the frame go. Waits count scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class PlayerLoop
{
    const float frameTime = 1f / 32;
    internal static readonly List<GameObject> objects = new();
    internal static readonly List<(MonoBehaviour owner, IEnumerator routine, Func<bool> ready)> routines = new();
    internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new();
    internal static readonly List<Object> destroying = new();

    /// <summary>Runs the frames that fill the given seconds, at least one.</summary>
    public static void Run(float seconds)
    {
        for (float run = 0; run == 0 || run < seconds; run += frameTime)
        {
            Frame();
        }
    }

    /// <summary>Forgets the scene, as loading another would, and sets time back to normal speed.</summary>
    public static void Clear()
    {
        objects.Clear();
        routines.Clear();
        invokes.Clear();
        destroying.Clear();
        Time.timeScale = 1;
    }

    static void Frame()
    {
        Time.frameCount++;
        Time.deltaTime = frameTime * Time.timeScale;
        Time.time += Time.deltaTime;
        foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
        {
            behaviour.started = true;
            behaviour.Call("Start", null);
        }
        foreach (MonoBehaviour behaviour in Running())
        {
            behaviour.Call("Update", null);
        }
        foreach (var waiting in routines.Where(r => r.ready()).ToArray())
        {
            routines.Remove(waiting);
            Step(waiting.owner, waiting.routine);
        }
        foreach (var due in invokes.Where(i => i.time <= Time.time).ToArray())
        {
            invokes.Remove(due);
            due.owner.Call(due.method, null);
        }
        foreach (MonoBehaviour behaviour in Running())
        {
            behaviour.Call("LateUpdate", null);
        }
        foreach (GameObject gameObject in destroying.ToArray())
        {
            Remove(gameObject);
        }
        destroying.Clear();
    }

    static MonoBehaviour[] Running()
    {
        return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();
    }

    /// <summary>Runs the routine to its next yield, then waits for the next frame, the scaled seconds or the load it yielded.</summary>
    internal static void Step(MonoBehaviour owner, IEnumerator routine)
    {
        if (!routine.MoveNext())
        {
            return;
        }
        int frame = Time.frameCount;
        float until = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
        AsyncOperation operation = routine.Current as AsyncOperation;
        routines.Add((owner, routine, () => Time.frameCount > frame && Time.time >= until && (operation == null || operation.isDone)));
    }

    static void Remove(GameObject gameObject)
    {
        gameObject.destroyed = true;
        objects.Remove(gameObject);
        foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
        {
            if (behaviour.awoken)
            {
                behaviour.Call("OnDestroy", null);
            }
            routines.RemoveAll(r => r.owner == behaviour);
            invokes.RemoveAll(i => i.owner == behaviour);
        }
        foreach (Transform child in gameObject.transform.children.ToArray())
        {
            Remove(child.gameObject);
        }
    }
}
