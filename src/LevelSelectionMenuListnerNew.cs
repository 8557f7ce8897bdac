using UnityEngine;

/// <summary>
///  Level Selection Menu Event Listner.
/// </summary>
public class LevelSelectionMenuListnerNew : MonoBehaviour
{
    public GameObject lockedSprite;  //locked Level Sprite
	public GameObject SelectedSprite;
	public GameObject NormalSprite;
	public GameObject GlowSprite;
	
    public static int CurrentLevelClicked; //Current Clicked level

    public UILabel LevelNumber; //Level Number
	public GameObject[] Stars = new GameObject[3];
	

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start ()
    {
        // Every button's Start resets this shared static to -1.
        CurrentLevelClicked = -1;

        //Refresh locked status for all levels.
        RefreshStatus();
		
		// Each level button's GameObject name must be its level number as an integer, or int.Parse
		// throws.
		if(UserPrefs.currentLevel == int.Parse(gameObject.name))
		   {
			SelectedSprite.SetActive(true);
			GlowSprite.SetActive(true);
			NormalSprite.SetActive(false);
			lockedSprite.SetActive(false);
			LevelNumber.color = new Color32(210, 255, 0, 255);
		   } else 
		   {
			SelectedSprite.SetActive(false);
			GlowSprite.SetActive(false);
		   }
    }

    /// <summary>
    /// Refreshs the status.
    /// </summary>
    /// <returns>The status.</returns>
    public void RefreshStatus()
    {
       
		
        // A level is unlocked when the episode's highest unlocked level is at least its number;
        // for example, a value of 5 unlocks levels 1 to 5.
        if(UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] >= int.Parse(gameObject.name))
        {
            if(lockedSprite != null)
            {
                lockedSprite.SetActive(false);
				NormalSprite.SetActive(true);
				LevelNumber.color = new Color32(140, 230, 255, 255);
            }
            
        }
        else
        {
            if(NormalSprite != null)
            {   
                NormalSprite.SetActive(false);
				lockedSprite.SetActive(true);
				LevelNumber.color = new Color32(161, 161, 161, 255);
            }
        }
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
    }

    /// <summary>
    /// Raises the click event.
    /// </summary>
    void OnClick()
    {
        // Only objects tagged btnLevel react to clicks.
        if(gameObject.CompareTag("btnLevel"))
        {
            CurrentLevelClicked = int.Parse(gameObject.name);    
            //If respective level needs to 
            if(UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] >= int.Parse(gameObject.name))
            {
                UserPrefs.currentLevel = int.Parse(gameObject.name);    
                SingeltonBase<GAManager>.Instance.LogDesignEvent("LevelSelectionMenu:Level" + UserPrefs.currentLevel + ":Selected");
                
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
                //prepare game screen
                SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
            }
            //Else show unlock popup for respective level
            else if(CurrentLevelClicked - 1 == UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1])
            {
                // Only the level right after the highest unlocked one opens the unlock popup, for
                // example level 6 when 5 is unlocked. Levels further on show the not-unlocked
                // state.
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LOCKEDLEVELUNLOCK);
            }
            else
            {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.LEVELNOTUNLOCKED);
            }
        }    
    }
}
