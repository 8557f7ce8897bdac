/*
 * Runs the settings screen. Each button writes a choice into UserPrefs (control scheme in
 * accelerometerFactor, graphics level in resolution, sound on or off) and logs a design event; the
 * control and graphics buttons then redraw their sprites from UserPrefs. Start draws all three
 * groups from the stored values, and Update rewrites the coin count every frame. Only ToggleSound
 * calls UserPrefs.Save here; the control and resolution setters do not.
 */
using UnityEngine;

/// <summary>
/// Level Settings Menu Event Listner.
/// </summary>
public class LevelSettingsMenuEventListner : MonoBehaviour
{
    public UILabel coinsLabel;   //label to show total coins
    public GameObject soundBtn;  //sound button to be on/off 
    public GameObject touchControl; //touch control
    public GameObject steerControl; //steer control
    public GameObject tiltControl; //tilt Control
    public GameObject high; //high res
    public GameObject med; //med res
    public GameObject low; //low res
    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        SetSoundButtonState();
        InitializeControls();
        ChangeRes();
    }

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    void OnDestroy()
    {
        
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        coinsLabel.text = "" + UserPrefs.totalCoins;
    }

    /// <summary>
    /// Opening shop .
    /// </summary>
    public void ShowShopMenu()
    {
        SingeltonBase<GAManager>.Instance.LogDesignEvent("MainMenu:Shop");
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
    }

    /// <summary>
    ///  Back to main menu.
    /// </summary>
    public void HideMenu()
    {
        Resources.UnloadUnusedAssets();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
    }

    public void OnClickPrivacy()
    {
        Application.OpenURL("https://docs.example/privacy-policy");
    }

    /// <summary>
    /// Change control to steer.
    /// </summary>
    public void ChangeControlToSteer()
    {
        // Factor 0 is steer, 1 is tilt (logged as LeftControls) and 2 is touch. The in-race HUD
        // uses its first layout for 1 and its second for every other value.
        UserPrefs.accelerometerFactor = 0;
        SingeltonBase<GAManager>.Instance.LogDesignEvent("SettingsMenu:Controls:Steer");
        InitializeControls();
    }

    /// <summary>
    /// Change control to tilt.
    /// </summary>
    public void ChangeControlToTilt()
    {
        UserPrefs.accelerometerFactor = 1;      
        SingeltonBase<GAManager>.Instance.LogDesignEvent("SettingsMenu:Controls:LeftControls");
        InitializeControls();
    }

    /// <summary>
    /// Change control to touch.
    /// </summary>
    public void ChangeControlToTouch()
    {
        UserPrefs.accelerometerFactor = 2;      
        SingeltonBase<GAManager>.Instance.LogDesignEvent("SettingsMenu:Controls:Touch");
        InitializeControls();
    }

    /// <summary>
    /// Toggles the sound.
    /// </summary>
    public void ToggleSound()
    {
        // Muting enables the button's UIPlaySound and unmuting disables it; in both branches the
        // new sound state is saved afterwards.
        if (UserPrefs.isSound)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
            soundBtn.GetComponent<UIPlaySound>().enabled = true;
            UserPrefs.isSound = false;
            soundBtn.GetComponentInChildren<UISprite>().spriteName ="of";
        }
        else
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
            UserPrefs.isSound = true;
            soundBtn.GetComponent<UIPlaySound>().enabled = false;
            soundBtn.GetComponentInChildren<UISprite>().spriteName = "on";
        }

        UserPrefs.Save();
    }

    /// <summary>
    /// Sets the state of the sound button.
    /// </summary>
    void SetSoundButtonState()
    {
        // Only the sprite is set here; the button's UIPlaySound component is not touched.
        if (UserPrefs.isSound)
        {
            soundBtn.GetComponentInChildren<UISprite>().spriteName = "on";
        }
        else
        {
            soundBtn.GetComponentInChildren<UISprite>().spriteName ="of";
        }
    }

    /// <summary>
    /// Initializes the controls.
    /// </summary>
    public void InitializeControls()
    {
        // Any value other than 0, 1 and 2 changes no sprite.
        if (UserPrefs.accelerometerFactor == 0)
        {
            // The chosen option gets its selected sprite and the other two get their plain ones.
            steerControl.GetComponentInChildren<UISprite>().spriteName = "steering-p";
            tiltControl.GetComponentInChildren<UISprite>().spriteName = "tilt";
            touchControl.GetComponentInChildren<UISprite>().spriteName = "touch";
        }
        else if (UserPrefs.accelerometerFactor == 1)
        {
            steerControl.GetComponentInChildren<UISprite>().spriteName = "steering";
            tiltControl.GetComponentInChildren<UISprite>().spriteName = "2-s";
            touchControl.GetComponentInChildren<UISprite>().spriteName = "1";
        }
        else if (UserPrefs.accelerometerFactor == 2)
        {
            steerControl.GetComponentInChildren<UISprite>().spriteName = "steering";
            touchControl.GetComponentInChildren<UISprite>().spriteName = "1-s";
            tiltControl.GetComponentInChildren<UISprite>().spriteName = "2";
        }

    }
	
	public void ChangeRestoHigh()
	{
		// 0 is high, 1 is medium and 2 is low; ChangeRes only redraws the three buttons and
		// applies no graphics setting itself.
		UserPrefs.resolution = 0;
		SingeltonBase<GAManager>.Instance.LogDesignEvent("SettingsMenu:Graphics:High");
		ChangeRes ();
	}

	public void ChangeRestoMed()
	{
		UserPrefs.resolution =1;
		SingeltonBase<GAManager>.Instance.LogDesignEvent("SettingsMenu:Graphics:Med");
		ChangeRes ();
	}

	public void ChangeRestoLow()
	{
		UserPrefs.resolution =2;
		SingeltonBase<GAManager>.Instance.LogDesignEvent("SettingsMenu:Graphics:Low");
		ChangeRes ();
	}

	public void ChangeRes()
	{
		// A value outside 0 to 2 leaves all three sprites unchanged.
		if (UserPrefs.resolution == 0) {
			high.GetComponentInChildren<UISprite> ().spriteName = "hign-on";
			med.GetComponentInChildren<UISprite> ().spriteName = "medium-off"; 
			low.GetComponentInChildren<UISprite> ().spriteName = "low-off";
			
			
		}
		else   if (UserPrefs.resolution == 1) {
			high.GetComponentInChildren<UISprite> ().spriteName = "high-off";
			
			med.GetComponentInChildren<UISprite> ().spriteName = "medium-on"; 
			
			low.GetComponentInChildren<UISprite> ().spriteName = "low-off";
			
			
		}
		else   if (UserPrefs.resolution == 2) {
			high.GetComponentInChildren<UISprite> ().spriteName = "high-off";
			
			med.GetComponentInChildren<UISprite> ().spriteName = "medium-off"; 
			
			low.GetComponentInChildren<UISprite> ().spriteName = "low-on";
			
			
		}

	}
}
