using UnityEngine;

/// <summary>
/// The player's settings and progress. The lasting ones are read back from PlayerPrefs when the
/// game starts and stored by Save.
/// </summary>
public static class UserPrefs
{
    public static bool isSound = PlayerPrefs.GetInt("isSound", 1) == 1;
    public static bool isMusic = true;
    public static bool isAudioDisabled;
    public static bool isloading;
    // Set only by the ad-removal purchase.
    public static bool isIgnoreAds;
    public static bool isTutorialShown = PlayerPrefs.GetInt("isTutorialShown", 0) == 1;
    public static int currentEpisode = 1;
    public static int currentLevel = PlayerPrefs.GetInt("currentLevel", 1);
    // The highest unlocked level of each episode.
    public static int[] unlockLevelsArrays = { PlayerPrefs.GetInt("unlockLevels1", 1), PlayerPrefs.GetInt("unlockLevels2", 1) };
    public static int totalCoins = PlayerPrefs.GetInt("totalCoins", 0);
    // 0 steer, 1 tilt, 2 touch.
    public static int accelerometerFactor = PlayerPrefs.GetInt("accelerometerFactor", 0);
    // 0 high, 1 medium, 2 low.
    public static int resolution = PlayerPrefs.GetInt("resolution", 0);

    public static void Save()
    {
        PlayerPrefs.SetInt("isSound", isSound ? 1 : 0);
        PlayerPrefs.SetInt("isTutorialShown", isTutorialShown ? 1 : 0);
        PlayerPrefs.SetInt("currentLevel", currentLevel);
        for (int episode = 0; episode < unlockLevelsArrays.Length; episode++)
        {
            PlayerPrefs.SetInt("unlockLevels" + (episode + 1), unlockLevelsArrays[episode]);
        }
        PlayerPrefs.SetInt("totalCoins", totalCoins);
        PlayerPrefs.SetInt("accelerometerFactor", accelerometerFactor);
        PlayerPrefs.SetInt("resolution", resolution);
        PlayerPrefs.Save();
    }
}
