// Stand-in for the GameAnalytics SDK: the analytics service is not rebuilt; each event is printed.
using UnityEngine;

namespace GameAnalyticsSDK;

public static class GameAnalytics
{
    public static void NewDesignEvent(string eventName)
    {
        Debug.Log("Analytics design event " + eventName);
    }

    public static void NewProgressionEvent(GAProgressionStatus status, string progression01, string progression02, string progression03, int score)
    {
        Debug.Log("Analytics progression event " + status + " " + progression01 + ":" + progression02 + ":" + progression03 + " " + score);
    }
}
