using UnityEngine;

/// <summary>
/// The level's finish line. isLevelFinished is set when the bike crosses it.
/// </summary>
public class LevelColliderController : MonoBehaviour
{
    public static bool isLevelFinished;
}
