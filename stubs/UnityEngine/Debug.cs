// Stand-in for UnityEngine.Debug: the log is the console.
namespace UnityEngine;

public static class Debug
{
    public static void Log(object message)
    {
        System.Console.WriteLine(message);
    }
}
