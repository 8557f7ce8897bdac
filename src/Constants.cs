/// <summary>
/// Fixed game data: the time for each level of each episode, and the game mode.
/// </summary>
public static class Constants
{
    public enum GAME_MODE { Career, TimeTrial }

    public static GAME_MODE GameMode;

    // Seconds for each of the 14 levels of each episode.
    public static float[,] timePerLevel =
    {
        { 60, 65, 70, 75, 80, 85, 90, 95, 100, 105, 110, 115, 120, 125 },
        { 90, 95, 100, 105, 110, 115, 120, 125, 130, 135, 140, 145, 150, 155 },
    };
}
