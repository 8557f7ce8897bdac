// Stand-in for UnityEngine.MonoBehaviour: a script that the player loop runs.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool awoken;
    internal bool started;

    /// <summary>Runs the routine up to its first yield; the player loop resumes it.</summary>
    public void StartCoroutine(IEnumerator routine)
    {
        PlayerLoop.Step(this, routine);
    }

    public void StartCoroutine(string methodName)
    {
        StartCoroutine((IEnumerator)Method(methodName).Invoke(this, null));
    }

    /// <summary>Calls the method once the given seconds of scaled time have passed.</summary>
    public void Invoke(string methodName, float time)
    {
        PlayerLoop.invokes.Add((this, methodName, Time.time + time));
    }

    MethodInfo Method(string name)
    {
        return GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    }

    /// <summary>Calls the method when this behaviour has it, converting the value to its one parameter.</summary>
    internal bool Call(string methodName, object value)
    {
        MethodInfo method = Method(methodName);
        if (method == null)
        {
            return false;
        }
        ParameterInfo[] parameters = method.GetParameters();
        Type type = parameters.Length == 0 ? null : parameters[0].ParameterType;
        object argument = value != null ? Convert.ChangeType(value, type, CultureInfo.InvariantCulture)
            : type != null && type.IsValueType ? Activator.CreateInstance(type) : null;
        try
        {
            method.Invoke(this, type == null ? null : new[] { argument });
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        return true;
    }
}
