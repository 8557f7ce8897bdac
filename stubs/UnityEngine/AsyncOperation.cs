// Stand-in for UnityEngine.AsyncOperation: a scene load, done the frame after it starts.
namespace UnityEngine;

public class AsyncOperation
{
    readonly int frame = Time.frameCount;

    public bool isDone => Time.frameCount > frame;
}
