/*
 * Follows a level press through the loading menu into gameplay, checking the mute, the loading
 * flags, when the bike appears and when the loading menu is removed.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : SceneTests
{
    [Fact]
    public void LoadingMutesThenLoadsTheLevelThenRides()
    {
        UserPrefs.isIgnoreAds = true;
        Start();
        // With isIgnoreAds set, the loading menu's ad message stays hidden while music is turned
        // off and muted.
        Do("1 OnClick", "wait 0");
        Assert.True(UserPrefs.isloading && UserPrefs.isAudioDisabled && !UserPrefs.isMusic);
        Assert.True(Sound.music.mute);
        Assert.False(Get<LoadingMenuEventListner>("LoadingMenu").addMessage.activeSelf);
        // The bike is still inactive after 1.4 seconds and active by 1.6, while the state stays
        // MAINMENU until two more seconds pass.
        Do("wait 1.4");
        Assert.False(GameObject.Find("Sky Racing Bike_01").activeSelf);
        Do("wait 0.2");
        Assert.True(GameObject.Find("Sky Racing Bike_01").activeSelf);
        Assert.Equal(GameManager.GameState.MAINMENU, State);
        Do("wait 2");
        Assert.Equal(GameManager.GameState.GAMEPLAY, State);
        Assert.False(Sound.music.mute);
        Assert.Null(GameObject.Find("LoadingMenu"));
        Assert.False(UserPrefs.isloading);
        Assert.Equal("1 : 00", Get<UILabel>("timerLabel").text);
    }

    [Fact]
    public void TapToStartRidesAtOnce()
    {
        Start();
        // Tapping to start switches to gameplay at once, but the loading menu is gone only after
        // one more zero-length wait.
        Do("1 OnClick", "wait 2", "LoadingMenu OnTouchToStartPress");
        Assert.Equal(GameManager.GameState.GAMEPLAY, State);
        Do("wait 0");
        Assert.Null(GameObject.Find("LoadingMenu"));
        Assert.False(UserPrefs.isloading);
    }
}
