/*
 * Checks the riding HUD in the scene the base class builds. Most tests first ride a level, then
 * send HUD and menu lines through Do, and read the bike, camera, HUD widgets, UserPrefs and game
 * state afterwards. The static properties look objects up by name on every use, so they read the
 * scene the current test built. Held reads whether the bike's Rigidbody is kinematic, and the
 * tests use that to tell whether the bike is being kept from moving.
 */
using UnityEngine;
using Xunit;

public class HudTests : SceneTests
{
    static HUDMenuEventListner Hud => Get<HUDMenuEventListner>("HUD");

    static BikeControl Bike => Get<BikeControl>("Bike1");

    static BikeCamera View => Get<BikeCamera>("Main Camera");

    static bool Held => Bike.GetComponent<Rigidbody>().isKinematic;

    /// <summary>
    /// Reads the object's own active flag only, so a widget whose parent is hidden still counts as
    /// shown here.
    /// </summary>
    static bool Shown(Component widget)
    {
        return widget.gameObject.activeSelf;
    }

    [Fact]
    public void HudStartsTheClockMusicTutorialControlsAndLives()
    {
        // Raising the first unlock value from the default 5 to 14 lets level 8 be ridden, and the
        // expected timer text "1 : 35" and the three lives widgets belong to that level.
        UserPrefs.unlockLevelsArrays = new[] { 14, 1 };
        Ride(8);
        Assert.Equal("1 : 35", Hud.timerLabel.text);
        Assert.True(Sound.music.isPlaying && Shown(Hud.TutorialContainer) && Hud.ControlsTwoPanel.activeSelf);
        // Only checks that this text appears somewhere in everything printed since the base
        // constructor redirected the console.
        Assert.Contains("Start LevelStart:indoor:Level8 0", output.ToString());
        Assert.True(Hud.livesNumber.enabled && Hud.livesLabel.enabled && Hud.livesBG.enabled);
    }

    [Fact]
    public void TimeTrialTiltAndEarlyLevelsGetNoTutorialPanelOneAndNoLives()
    {
        // Time-trial mode with tilt controls (accelerometerFactor 1) on level 5 is expected to
        // hide the tutorial, show the first controls panel instead of the second, and turn off all
        // three lives widgets.
        Constants.GameMode = Constants.GAME_MODE.TimeTrial;
        UserPrefs.accelerometerFactor = 1;
        Ride(5);
        Assert.True(!Shown(Hud.TutorialContainer) && Hud.ControlsOnePanel.activeSelf && !Hud.ControlsTwoPanel.activeSelf);
        Assert.False(Hud.livesNumber.enabled || Hud.livesLabel.enabled || Hud.livesBG.enabled);
    }

    [Fact]
    public void RidingPressesReachTheBikeAndCamera()
    {
        Ride();
        Do("HUD onPressTurnLeft");
        Assert.Equal(-1, Bike.steer);
        // The right press overrides the earlier left one to steer 1 without a release in between,
        // and braking swaps accel to the setting's brakeAccel until the brake is released.
        Do("HUD onPressTurnRight", "HUD onPressBrake");
        Assert.True(Bike.steer == 1 && Bike.brake && Bike.accel == Bike.bikeSetting.brakeAccel);
        Do("HUD onReleaseBrake");
        Assert.True(!Bike.brake && Bike.accel == Bike.bikeSetting.accel && Hud.brakesBar.fillAmount == 0);
        Do("HUD onPressBikeShift");
        Assert.True(Bike.shift);
        Do("HUD onReleaseBikeShift", "HUD onClickAutoAcceration", "HUD onClickCameraButton");
        Assert.True(!Bike.shift && View.isAutoAccel && View.cameraView == 1);
        // The three boost flags are set directly, so the test checks only that releasing boost
        // clears each of them and also turns off the camera's motion blur.
        HUDMenuEventListner.isBoost = HUDMenuEventListner.isBoosting = Bike.GetComponent<VehicleNitro>().isBoosting = true;
        Do("HUD onReleaseBoost");
        Assert.False(HUDMenuEventListner.isBoost || HUDMenuEventListner.isBoosting || Bike.GetComponent<VehicleNitro>().isBoosting);
        Assert.False(View.GetComponent<MotionBlur>().enabled);
    }

    [Fact]
    public void OutsideGameplayOnlyReleasesWork()
    {
        Ride();
        Do("HUD onPressTurnRight", "SettingsMenu ShowShopMenu");
        // After the shop opens, the right turn is still held, and each of these presses is
        // expected to be ignored: steer stays 1, the camera view, time scale and hold stay as they
        // were, and the state stays STORE. Only the release below still gets through.
        Do("HUD onPressTurnLeft", "HUD onClickCameraButton", "HUD onClickPauseButton", "HUD onPressRespawn");
        Assert.True(Bike.steer == 1 && View.cameraView == 0 && Time.timeScale == 1 && !Held);
        Assert.Equal(GameManager.GameState.STORE, State);
        Do("HUD onReleaseTurnRight");
        Assert.Equal(0, Bike.steer);
    }

    [Fact]
    public void PauseStopsTimeMutesTheBikeAndHoldsWaits()
    {
        Ride();
        // A respawn shows GO one second later in the respawn test, so a countdown label still off
        // after two paused seconds shows the countdown stands still while time scale is 0.
        Do("HUD onPressRespawn", "HUD onClickPauseButton", "wait 2");
        Assert.True(Time.timeScale == 0 && Bike.GetComponent<AudioSource>().mute && !Hud.CountDownLbl.enabled && Held);
        Assert.Equal(GameManager.GameState.PAUSED, State);
        // These switch the bike's AudioSource enabled flag, which is separate from the mute the
        // pause button set.
        Do("HUD PauseVehicleSounds");
        Assert.False(Bike.GetComponent<AudioSource>().enabled);
        Do("HUD UnPauseVehicleSounds");
        Assert.True(Bike.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void RespawnHoldsTheBikeThenCountsDownToGo()
    {
        Ride();
        // Moving the bike to x 5 first makes the respawn's return to x 0 visible.
        Bike.transform.localPosition = new Vector3(5, 0, 0);
        Do("HUD onPressRespawn");
        Assert.True(Bike.transform.localPosition.x == 0 && Held);
        // GO shows after one second and is gone half a second later, together with the hold ending
        // and auto acceleration turning on, so the whole count takes about 1.5 seconds of scaled
        // time.
        Do("wait 1");
        Assert.True(Hud.CountDownLbl.enabled && Hud.CountDownLbl.text == "GO");
        Do("wait 0.5");
        Assert.True(!Hud.CountDownLbl.enabled && !Held && View.isAutoAccel);
    }

    [Fact]
    public void AFallenBikeIsHeldWhereItFellUntilRevived()
    {
        Ride();
        // With HasFallen set, respawn keeps the bike at x 5 instead of moving it back but still
        // holds it. The rider is offset to y -1 so that revive's reset can be seen.
        HUDMenuEventListner.HasFallen = true;
        Bike.transform.localPosition = new Vector3(5, 0, 0);
        Transform rider = Bike.bikeSetting.bikeAnimationController.transform;
        rider.localPosition = new Vector3(0, -1, 0);
        Do("HUD onPressRespawn");
        Assert.True(Bike.transform.localPosition.x == 5 && Held);
        // These three changes are what revive is expected to undo: the respawn button returns, the
        // HUD object is shown again, the level-finished flag clears and the state goes back to
        // GAMEPLAY.
        Hud.enableRespawnButton(false);
        LevelColliderController.isLevelFinished = true;
        Hud.gameObject.SetActive(false);
        Do("SettingsMenu HideMenu", "HUD revive");
        Assert.True(Bike.transform.localPosition.x == 0 && rider.localPosition.y == 0 && !LevelColliderController.isLevelFinished);
        Assert.True(Hud.respawnButton.activeSelf && Shown(Hud));
        Assert.Equal(GameManager.GameState.GAMEPLAY, State);
        // The hold ends after the same 1.5 seconds as a normal respawn.
        Do("wait 1.5");
        Assert.False(Held);
    }

    [Fact]
    public void TutorialStepsThroughItsLabelsThenCloses()
    {
        Ride();
        // The touch tutorial has three steps in TutorialLabel2. The third shows the close button
        // and hides the step buttons but does not yet mark the tutorial seen; only the press past
        // the last label closes it and sets isTutorialShown.
        UILabel[] labels = Hud.TutorialLabel2;
        Do("HUD OnClickNextTutorial");
        Assert.True(!Shown(labels[0]) && Shown(labels[1]) && !Hud.CloseTutorialButton.activeSelf);
        Do("HUD OnClickNextTutorial");
        Assert.True(Shown(labels[2]) && Hud.CloseTutorialButton.activeSelf && !Hud.ShowTutorialButtons.activeSelf && !UserPrefs.isTutorialShown);
        Do("HUD OnClickNextTutorial");
        Assert.True(!Shown(Hud.TutorialContainer) && UserPrefs.isTutorialShown);
    }

    [Fact]
    public void TiltTutorialUsesItsOwnLabelsAndSkipPushesTheBike()
    {
        // With tilt controls the tutorial steps through TutorialLabels instead, and skipping
        // closes it, marks it seen and gives the bike an accelForward of 0.07.
        UserPrefs.accelerometerFactor = 1;
        Ride();
        Do("HUD OnClickNextTutorial");
        Assert.True(Shown(Hud.TutorialLabels[1]));
        Do("HUD OnClickSkipTutorial");
        Assert.True(!Shown(Hud.TutorialContainer) && UserPrefs.isTutorialShown && Bike.accelForward == 0.07f);
    }

    [Fact]
    public void CameraTuningStepsByAQuarterAboveZero()
    {
        Ride();
        // Angle starts at 0 so the minus press shows it is not taken below zero, while height and
        // distance move by 0.25 each, for example from 2 to 2.25 and from 5 to 4.75.
        View.Angle = 0;
        Do("HUD setHeightPlus", "HUD setDisMinus", "HUD setAngleMinus");
        Assert.Equal(new[] { "H : 2.25", "D : 4.75", "A : 0" }, new[] { Hud.camHeight.text, Hud.camDis.text, Hud.camAngle.text });
    }

    [Fact]
    public void VehiclesWrapRoundAndModesFlip()
    {
        Ride();
        // Going back from Bike1 wraps round to Bike2, shows only that bike and retargets both
        // camera and HUD; going forward again returns to Bike1.
        BikeControl first = Bike;
        BikeControl second = Get<BikeControl>("Bike2");
        Do("HUD OnClickPreviousVehicle");
        Assert.True(Shown(second) && !Shown(first) && View.target == second && Hud.target == second);
        // Each of the last two lines changes a flag on the current bike, and the test expects
        // isRotation on and isControls off afterwards.
        Do("HUD OnClickNextVehicle", "HUD SwitchMovement", "HUD ControlsEnabled");
        Assert.True(View.target == first && Hud.target == first && first.isRotation && !first.isControls);
    }

    [Fact]
    public void GameCallsShowInstructionsTimersLivesAndTime()
    {
        Ride();
        // The arguments are the text, a duration in seconds and a colour; after a one-second wait
        // the label is off again.
        Hud.showInstruction("Faster", 1, new Color(1, 0, 0));
        Assert.True(Hud.intructionLabel.enabled && Hud.intructionLabel.text == "Faster");
        Assert.Equal(new Color(1, 0, 0), Hud.intructionLabel.color);
        Do("wait 1");
        Assert.False(Hud.intructionLabel.enabled);
        Hud.showBrakesCoolDownTimer(3);
        Hud.setBrakesBar(0.4f);
        Hud.setLives(2);
        Hud.enableRespawnButton(false);
        // setLives is expected to restart the lives number's TweenScale from factor 0, so the
        // number pulses again.
        TweenScale pulse = Hud.livesNumber.GetComponent<TweenScale>();
        Assert.True(Hud.CoolDownTimer.text == "timer: 3" && Hud.brakesBar.fillAmount == 0.4f && !Hud.respawnButton.activeSelf);
        Assert.True(Hud.livesNumber.text == "2" && pulse.enabled && pulse.tweenFactor == 0);
        // Marking the level finished and holding the bike first lets AddTime show that it also
        // clears the finished flag and frees the bike; Hud.time reads 30 afterwards.
        WheelControllerGenericNew.isLevelFinished = true;
        Bike.GetComponent<Rigidbody>().isKinematic = true;
        Hud.AddTime(30);
        Assert.True(Hud.time == 30 && !WheelControllerGenericNew.isLevelFinished && !Held);
    }
}
