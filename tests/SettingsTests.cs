/*
 * Checks the settings menu against the stored UserPrefs: the button sprites drawn at start, the
 * sound toggle with its saved PlayerPrefs value, the three control and three graphics choices with
 * their printed names, and the back, shop and privacy buttons. Sprite reads the sprite name of the
 * first UISprite under a button.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : SceneTests
{
    static LevelSettingsMenuEventListner Settings => Get<LevelSettingsMenuEventListner>("SettingsMenu");

    static string Sprite(GameObject button)
    {
        return button.GetComponentInChildren<UISprite>().spriteName;
    }

    [Fact]
    public void SettingsShowTheStoredChoices()
    {
        // Sound off, factor 2 and resolution 1 are expected to draw as "of", the touch button
        // selected as "1-s", medium on, and 40 coins.
        UserPrefs.isSound = false;
        UserPrefs.accelerometerFactor = 2;
        UserPrefs.resolution = 1;
        UserPrefs.totalCoins = 40;
        Start();
        Assert.Equal(new[] { "of", "1-s", "medium-on", "40" }, new[] { Sprite(Settings.soundBtn), Sprite(Settings.touchControl), Sprite(Settings.med), Settings.coinsLabel.text });
    }

    [Fact]
    public void SoundToggleMutesUnmutesAndSaves()
    {
        Start();
        Do("SettingsMenu ToggleSound");
        // Muting enables the button's UIPlaySound and unmuting disables it. Each read of "isSound"
        // passes the opposite default, so the check only passes if the key was set.
        Assert.True(!UserPrefs.isSound && Sound.music.mute && Settings.soundBtn.GetComponent<UIPlaySound>().enabled);
        Assert.Equal("of", Sprite(Settings.soundBtn));
        Assert.Equal(0, PlayerPrefs.GetInt("isSound", 1));
        // With sound off, HideMenu plays no click, unlike in BackShopAndPrivacy where sound is on.
        Do("SettingsMenu HideMenu");
        Assert.False(Sound.click.isPlaying);
        Do("SettingsMenu ToggleSound");
        Assert.True(UserPrefs.isSound && !Sound.music.mute && !Settings.soundBtn.GetComponent<UIPlaySound>().enabled);
        Assert.Equal("on", Sprite(Settings.soundBtn));
        Assert.Equal(1, PlayerPrefs.GetInt("isSound", 0));
    }

    [Fact]
    public void ControlsChoiceIsKeptLoggedAndDrawn()
    {
        Start();
        // Tilt stores 1, touch 2 and steer 0. A "-s" ending marks the selected tilt or touch
        // sprite, and choosing steer resets both to plain names and prints its own line.
        Do("SettingsMenu ChangeControlToTilt");
        Assert.Equal(new[] { "1", "2-s", "1" }, new[] { "" + UserPrefs.accelerometerFactor, Sprite(Settings.tiltControl), Sprite(Settings.touchControl) });
        Do("SettingsMenu ChangeControlToTouch");
        Assert.Equal(new[] { "2", "2", "1-s" }, new[] { "" + UserPrefs.accelerometerFactor, Sprite(Settings.tiltControl), Sprite(Settings.touchControl) });
        Do("SettingsMenu ChangeControlToSteer");
        Assert.Equal(new[] { "0", "steering-p", "tilt", "touch" }, new[] { "" + UserPrefs.accelerometerFactor, Sprite(Settings.steerControl), Sprite(Settings.tiltControl), Sprite(Settings.touchControl) });
        Assert.Contains("Controls:LeftControls", output.ToString());
        Assert.Contains("Controls:Touch", output.ToString());
        Assert.Contains("Controls:Steer", output.ToString());
    }

    [Fact]
    public void GraphicsChoiceIsKeptLoggedAndDrawn()
    {
        Start();
        // Low stores resolution 2, medium 1 and high 0, and only the chosen button's sprite ends
        // in "on".
        Do("SettingsMenu ChangeRestoLow");
        Assert.Equal(new[] { "2", "high-off", "medium-off", "low-on" }, Graphics());
        Do("SettingsMenu ChangeRestoMed");
        Assert.Equal(new[] { "1", "high-off", "medium-on", "low-off" }, Graphics());
        Do("SettingsMenu ChangeRestoHigh");
        Assert.Equal(new[] { "0", "hign-on", "medium-off", "low-off" }, Graphics());
        Assert.Contains("Graphics:Low", output.ToString());
        Assert.Contains("Graphics:Med", output.ToString());
        Assert.Contains("Graphics:High", output.ToString());
    }

    static string[] Graphics()
    {
        return new[] { "" + UserPrefs.resolution, Sprite(Settings.high), Sprite(Settings.med), Sprite(Settings.low) };
    }

    [Fact]
    public void BackShopAndPrivacy()
    {
        Start();
        Do("SettingsMenu HideMenu");
        Assert.Equal(GameManager.GameState.MAINMENU, State);
        Assert.True(Sound.click.isPlaying);
        // Shop moves the state to STORE and prints a MainMenu line, and the privacy button's
        // printed output is checked as well.
        Do("SettingsMenu ShowShopMenu", "SettingsMenu OnClickPrivacy");
        Assert.Equal(GameManager.GameState.STORE, State);
        Assert.Contains("MainMenu:Shop", output.ToString());
        Assert.Contains("https://docs.example/privacy-policy", output.ToString());
    }
}
