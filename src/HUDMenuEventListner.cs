/*
 * Drives the in-race HUD. On-screen button presses become calls on the bike camera controller
 * (Bike) and the vehicle manager. The HUD also shows the timer, lives, brake bar, instructions and
 * the first-run tutorial. SetTarget must run before respawning works, because it records the bike
 * and fetches BikeCamera from the main camera. Many flags are static, so every instance shares
 * them and they keep their values across scene loads; Start resets HasFallen and isReset for each
 * level. Pause, steering, camera switching and respawn act only while GameManager reports
 * GAMEPLAY.
 */
using System.Collections;
using UnityEngine;

public class HUDMenuEventListner : MonoBehaviour
{
    // Public Variables
    public BikeCamera Bike;
    public VehicleManager vm;
    public BikeControl target;
    AudioSource soundManagerAudio;

    [Header("Widgets")]
    public UIWidget msgPanel;
    public UIWidget TutorialContainer;
    [Header("Buttons")]
    public GameObject leftSteerBtn;
    [Header("Buttons")]
    public GameObject rightSteerBtn;
    public GameObject btnFwdDrive;
    public GameObject btnRwdDrive;
    public GameObject speedometer;
    [Header("Strings")]
    public static string msg = string.Empty;

    [Header("GameObjects")]
    public GameObject respawnButton;
    public GameObject tutorialPanel;
    public GameObject[] OtherPanels;
    public GameObject ControlsOnePanel;
    public GameObject ControlsTwoPanel;
    public GameObject ShowTutorialButtons;
    public GameObject CloseTutorialButton;

    [Header("Booleans")]
    bool isTargetSet = false;
    public bool FirstTime;
    public bool CarMoved;
    /// <summary>
    /// These static flags are shared by all instances and outlive a scene reload; of this group,
    /// Start resets only HasFallen and isReset.
    /// </summary>
    public static bool isBoost;
    public static bool HasFallen;
    public bool OutOfTimeCalled;
    public static bool isReset;
    public static bool isBoosting = false;
    public static bool isTutorialShown;
    public static bool isReverse;
    public static bool isAccel;
    public static bool isLeft;
    [Header("Floats")]
    public float time = 0;
    float brakesBarFillAmount;
    [Header("Sprites")]
    public UISprite brakesBar;
    public UISprite boostSprite;
    public UISprite livesBG;
    [Header("Labels")]
    public UILabel CountDownLbl;
    public UILabel CoolDownTimer;
    public UILabel intructionLabel;
    UILabel currentTutorialLabel;
    public UILabel[] TutorialLabels;
    public UILabel[] TutorialLabel2;
    public UILabel timerLabel;
    public UILabel speedLabel;
    public UILabel gearLabel;
    public UILabel rpmLabel;
    public UILabel camHeight;
    public UILabel camDis;
    public UILabel camAngle;
    public UILabel livesNumber;
    public UILabel livesLabel;

    [Header("Integers")]
    int currentTutorialLabelNo = 1;
    public void OnEnable()
    {
    }
    public void OnDisable()
    {
    }

    void Start()
    {
        if (UserPrefs.isSound)
        {
            SingeltonBase<SoundManager>.Instance.GamePlayBgSound();
        }

        FirstTime = true;
        OutOfTimeCalled = false;

        SingeltonBase<GAManager>.Instance.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, "LevelStart", "indoor", "Level" + UserPrefs.currentLevel, 0);
        HasFallen = false;
        isReset = false;
        // Episode and level are 1-based, hence the -1 on both indices of the table.
        time = Constants.timePerLevel[UserPrefs.currentEpisode - 1, UserPrefs.currentLevel - 1];

        // Formats minutes and zero-padded seconds: for 125 seconds, Floor(125 / 60) = 2 and 125 %
        // 60 = 5, giving "2 : 05".
        timerLabel.text = string.Format("{0:0} : {1:00}", Mathf.Floor(time / 60), time % 60);
        SingeltonBase<SubMenusManager>.Instance.SetHud(gameObject);


        // The tutorial opens only while the saved tutorial flag is unset, outside time-trial mode,
        // and in episode 1; skipping or finishing the tutorial sets that flag.
        if (!UserPrefs.isTutorialShown&& Constants.GameMode!=Constants.GAME_MODE.TimeTrial && UserPrefs.currentEpisode ==1)
        {
            TutorialContainer.gameObject.SetActive(true);
        }

        changeControls();
        // Lives widgets are visible from level 6 onward; levels 1 to 5 hide all three.
        if(UserPrefs.currentLevel>5)
        {
            livesNumber.enabled = true;
            livesLabel.enabled = true;
            livesBG.enabled = true;
        }
        else
        {
            livesNumber.enabled = false;
            livesLabel.enabled = false;
            livesBG.enabled = false;
        }
    }

    void OnDestroy()
    {
    }
    public void changeControls()
    {
        // Only factor 1 selects the first control layout; 0, 2 or any other value selects the
        // second.
        if (UserPrefs.accelerometerFactor == 1)
        {
            ControlsOnePanel.SetActive(true);
            ControlsTwoPanel.SetActive(false);
        }
        else
        {
            ControlsOnePanel.SetActive(false);
            ControlsTwoPanel.SetActive(true);
        }
    }

    public void showInstruction(string text, float time, Color color)
    {

        intructionLabel.enabled = true;
        intructionLabel.color = color;
        intructionLabel.text = text;
        // Invoke finds hideInstruction by its name string after time seconds, so renaming that
        // method stops the label from hiding.
        Invoke("hideInstruction", time);
    }
    void hideInstruction()
    {
        intructionLabel.enabled = false;
    }
    public void showBrakesCoolDownTimer(int time)
    {
        CoolDownTimer.text = "timer: " + time;
    }

    public void SetTarget(BikeControl _t)
    {
        target = _t;
        // The camera controller is read from whichever camera is main at the time of this call, so
        // Bike is unset until SetTarget runs.
        Bike = Camera.main.gameObject.GetComponent<BikeCamera>();
        isTargetSet = true;
    }
    void FixedUpdate()
    {
        if (!isTargetSet) return;
        if (target == null) return;
    }


    void LateUpdate()
    {
    }

    public void setBrakesBar(float val)
    {
        brakesBar.fillAmount = val;
    }

    public void PauseVehicleSounds()
    {
        target.GetComponent<AudioSource>().enabled = false;
    }

    public void UnPauseVehicleSounds()
    {
        target.GetComponent<AudioSource>().enabled = true;

    }
    public void onClickPauseButton()
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
            return;

        if (target)
        {
            target.GetComponent<AudioSource>().mute = true;
        }
        // A time scale of 0 also stalls scaled-time waits such as those in CountDownRoutine until
        // time is restored.
        Time.timeScale = 0f;
        target.MuteAllSounds(true);
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSED);
    }
    public void onClickCameraButton()
    {

        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
            return;

        Bike.CameraSwitch();
    }
    public void onClickAutoAcceration()
    {

        // Toggles without the GAMEPLAY check that the other buttons use, so it also takes effect
        // while paused.
        Bike.isAutoAccel = !Bike.isAutoAccel;
    }

    public void onReleaseBoost()
    {
        // Clears both static boost flags and the vehicle's own nitro flag, then turns off the main
        // camera's motion blur.
        isBoost = false;
        isBoosting = false;
        target.GetComponent<VehicleNitro>().isBoosting = false;
        Camera.main.GetComponent<MotionBlur>().enabled = false;
    }

    public void onPressBrake(bool isDown)
    {
        // Pressing passes the bike's brakeAccel value; onReleaseBrake passes the normal accel back
        // and empties the brake bar.
        Bike.BikeBrake(target.bikeSetting.brakeAccel, true);
    }

    public void onReleaseBrake()
    {
        Bike.BikeBrake(target.bikeSetting.accel, false);
        setBrakesBar(0);

    }

    public void onPressTurnLeft(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
            return;

        // -1 steers left and 1 steers right; both release handlers send 0 without a game-state
        // check, so steering recenters in any state.
        Bike.BikeSteer(-1);
    }

    public void onReleaseTurnLeft()
    {
        Bike.BikeSteer(0);
    }

    public void onPressTurnRight(bool isDown)
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
            return;

        Bike.BikeSteer(1);
    }

    public void onReleaseTurnRight()
    {
        Bike.BikeSteer(0);
    }

    public void onPressBikeShift()
    {
        Bike.BikeShift(true);
    }

    public void onReleaseBikeShift()
    {
        Bike.BikeShift(false);
    }

    /// <summary>
    /// HasFallen is cleared and GAMEPLAY set before onPressRespawn so that it also calls vm.Respawn.
    /// </summary>
    public void revive()
    {
        HasFallen = false;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
        onPressRespawn(true);

        // Once the respawn has started, the bike animation is reset and the respawn button is
        // shown again.
        target.bikeSetting.bikeAnimationController.resetBike();
        enableRespawnButton(true);

        // Clears the static level-finished flag before the HUD is brought back.
        LevelColliderController.isLevelFinished = false;

        SingeltonBase<SubMenusManager>.Instance.EnableHud();

    }
    public void onPressRespawn(bool isDown)
    {

        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() != GameManager.GameState.GAMEPLAY)
            return;

        // Requires SetTarget to have run, since Bike is used below.
        if (!isTargetSet) return;
        // When the bike has fallen, vm.Respawn is skipped; only the countdown and the bike reset
        // run.
        if (!HasFallen)
        {
            vm.Respawn();
        }
        StartCoroutine(CountDownRoutine());
        Bike.RestBike();
    }

    /// <summary>
    /// Waits 1 s, shows "GO" for 0.5 s, then releases the bike with BikeReset(false) and restarts
    /// auto-acceleration. WaitForSeconds uses scaled time, so a pause during the countdown delays
    /// it.
    /// </summary>
    IEnumerator CountDownRoutine()
    {
        yield return new WaitForSeconds(1f);
        CountDownLbl.enabled = true;
        CountDownLbl.text = "GO";
        yield return new WaitForSeconds(.5f);
        CountDownLbl.enabled = false;
        Bike.BikeReset(false);
        vm.startAutoAcceleration();
        yield return null;
    }
    public void OnClickSkipTutorial()
    {
        TutorialContainer.gameObject.SetActive(false);
        UserPrefs.isTutorialShown = true;
        // Skipping also gives the bike a small forward acceleration of 0.07.
        Bike.BikeAccelForward(0.07f);

    }
    public void OnClickNextTutorial()
    {
        // Factor 1 walks TutorialLabels and any other factor walks TutorialLabel2; both branches
        // share currentTutorialLabelNo.
        if (UserPrefs.accelerometerFactor == 1)
        {

            // With 3 labels, the count starts at 1 with label 0 shown. The first click shows label
            // 1 (count 2). The second click sees 2 + 1 == 3, swaps the buttons for Close and shows
            // label 2 (count 3). The third click sees 3 >= 3, closes the tutorial and records it
            // as shown.
            if (currentTutorialLabelNo + 1 == TutorialLabels.Length)
            {
                ShowTutorialButtons.SetActive(false);
                CloseTutorialButton.SetActive(true);
            }
            if (currentTutorialLabelNo >= TutorialLabels.Length)
            {
                TutorialContainer.gameObject.SetActive(false);
                UserPrefs.isTutorialShown = true;
            }
            else
            {
                if (TutorialLabels[currentTutorialLabelNo - 1].gameObject)
                {
                    TutorialLabels[currentTutorialLabelNo - 1].gameObject.SetActive(false);
                }
                TutorialLabels[currentTutorialLabelNo].gameObject.SetActive(true);
                currentTutorialLabelNo++;
            }
        }


        else
        {
            if (currentTutorialLabelNo + 1 == TutorialLabel2.Length)
            {
                ShowTutorialButtons.SetActive(false);
                CloseTutorialButton.SetActive(true);
            }
            if (currentTutorialLabelNo >= TutorialLabel2.Length)
            {
                TutorialContainer.gameObject.SetActive(false);
                UserPrefs.isTutorialShown = true;
            }
            else
            {
                if (TutorialLabel2[currentTutorialLabelNo - 1].gameObject)
                {
                    TutorialLabel2[currentTutorialLabelNo - 1].gameObject.SetActive(false);
                }
                TutorialLabel2[currentTutorialLabelNo].gameObject.SetActive(true);
                currentTutorialLabelNo++;
            }
        }
    }
    public void AddTime(float newTime)
    {
        // The remaining time is replaced by newTime, not increased by it. The static
        // level-finished flag is cleared and addPhysics is called on the target's wheel
        // controller.
        time = newTime;
        WheelControllerGenericNew.isLevelFinished = false;
        target.gameObject.GetComponent<WheelControllerGenericNew>().addPhysics();
    }
    public void OnClickNextVehicle()
    {
        vm.SelectNextVehicle();
    }
    public void OnClickPreviousVehicle()
    {
        vm.SelectPreviousVehicle();
    }
    public void SwitchMovement()
    {
        target.isRotation = !target.isRotation;
    }
    public void ControlsEnabled()
    {
        target.isControls = !target.isControls;
    }



    /// <summary>
    /// These camera tuning buttons change BikeCamera height, distance and angle in steps of 0.25
    /// and show the new value in a label.
    /// </summary>
    public void setHeightPlus()
    {
        Bike.height = Bike.height + .25f;
        camHeight.text = "H : " + Bike.height;
    }
    public void setHeightMinus()
    {
        // The guard stops decreasing once the value is 0 or below; starting from a multiple of
        // 0.25, repeated presses therefore stop at 0.
        if (Bike.height > 0)
        {
            Bike.height = Bike.height - 0.25f;
        }
        camHeight.text = "H : " + Bike.height;
    }
    public void setDisPlus()
    {
        Bike.distance = Bike.distance + .25f;
        camDis.text = "D : " + Bike.distance;
    }
    public void setDisMinus()
    {
        if (Bike.distance > 0)
        {
            Bike.distance = Bike.distance - 0.25f;
        }
        camDis.text = "D : " + Bike.distance;
    }
    public void setAnglePlus()
    {
        Bike.Angle = Bike.Angle + .25f;
        camAngle.text = "A : " + Bike.Angle;
    }
    public void setAngleMinus()
    {
        if (Bike.Angle > 0)
        {
            Bike.Angle = Bike.Angle - 0.25f;
        }
        camAngle.text = "A : " + Bike.Angle;
    }
    public void setSpeedControlTutorial()
    {
    }
    public void setLives(int lives)
    {
        livesNumber.text = "" + lives;
        // Rewinding the TweenScale before enabling it replays the scale animation on every change
        // of lives.
        livesNumber.gameObject.GetComponent<TweenScale>().ResetToBeginning();
        livesNumber.gameObject.GetComponent<TweenScale>().enabled = true;
    }
    public void enableRespawnButton(bool value)
    {
        respawnButton.SetActive(value);
    }
}
