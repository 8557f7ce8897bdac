using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program's own scene from the same settings and reads what it printed.
/// </summary>
public abstract class SceneTests
{
    protected readonly StringWriter output = new StringWriter();

    protected SceneTests()
    {
        UserPrefs.isSound = true;
        UserPrefs.isMusic = true;
        UserPrefs.isIgnoreAds = false;
        UserPrefs.isTutorialShown = false;
        UserPrefs.currentEpisode = 1;
        UserPrefs.currentLevel = 1;
        UserPrefs.unlockLevelsArrays = new[] { 5, 1 };
        UserPrefs.accelerometerFactor = 0;
        UserPrefs.resolution = 0;
        UserPrefs.totalCoins = 0;
        Constants.GameMode = Constants.GAME_MODE.Career;
        Console.SetOut(output);
    }

    protected static void Start()
    {
        Scene.Build();
        PlayerLoop.Run(0);
    }

    /// <summary>
    /// Presses the level's button and waits through the loading into the riding scene.
    /// </summary>
    protected static void Ride(int level = 1)
    {
        Start();
        Do(level + " OnClick", "wait 4");
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Do(line);
        }
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static GameManager.GameState State => SingeltonBase<GameManager>.Instance.GetCurrentGameState();

    protected static SoundManager Sound => SingeltonBase<SoundManager>.Instance;
}
