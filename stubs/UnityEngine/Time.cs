// Stand-in for UnityEngine.Time: the player loop's clock. time and deltaTime are scaled by timeScale.
namespace UnityEngine;

public static class Time
{
    public static float timeScale = 1;
    public static float time;
    public static float deltaTime;
    public static int frameCount;
}
