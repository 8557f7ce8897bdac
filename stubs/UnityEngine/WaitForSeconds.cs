// Stand-in for UnityEngine.WaitForSeconds: a coroutine yields it to wait that many seconds of scaled time.
namespace UnityEngine;

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}
