/*
 * Shows the level-selection pages. RefreshStatus opens the page that holds the highest unlocked
 * level, using the first entry of unlockLevelsArrays. It hides the unlock-all button once that
 * entry reaches 14, and shifts the scroll view when the current level is 10 to 18. LeftPanel and
 * RightPanel page through the panels with wrap-around and a slide-in animation, and Update
 * rewrites the coin count every frame.
 */
using UnityEngine;
/// <summary>
///  Level Selection Menu Manager.
/// </summary>
public class LevelSelectionMenuManager : MonoBehaviour
{
    public GameObject[] panels;

    public UILabel coinsLabel;

    public GameObject unlockAllBtn;

    /// <summary>
    /// Index of the visible panel; LeftPanel and RightPanel rely on RefreshStatus having set it
    /// first.
    /// </summary>
    int currentPanel;

    public UIScrollView dragPanel;

    int levelsPerPanel = 8;
    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start ()
    {
        RefreshStatus();
    }

    public void RefreshStatus()
    {
        if(UserPrefs.unlockLevelsArrays[0] == 14)
        {
            unlockAllBtn.SetActive(false);
        }

        // Integer division maps unlocked counts to pages of 8: counts 1 to 8 give 0 and 9 to 16
        // give 1. A count of 0 also gives 0, because -1 / 8 truncates to 0.
        int panelNo = (UserPrefs.unlockLevelsArrays[0] - 1) / levelsPerPanel;
        currentPanel = panelNo;

        // If panelNo is past the last panel, every panel stays hidden.
        for(int i = 0; i < panels.Length; i++)
        {
            if(i == panelNo)
            {
                panels[i].SetActive(true);
            }
            else
            {
                panels[i].SetActive(false);
            }
        }

        if(UserPrefs.currentLevel >= 10 && UserPrefs.currentLevel <= 18)
        {
            // Moves the scroll view 1150 units left when the current level is 10 to 18; other
            // levels leave it where it is.
            dragPanel.MoveRelative(new Vector3(-1150,0,0)); 
        }
       
    }
    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update ()
    {
        coinsLabel.text = "" + UserPrefs.totalCoins;
    }

    /// <summary>
    ///  Back button pressed.
    /// </summary>
    public void Back()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
        SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();
    }

    /// <summary>
    /// Shop pressed.
    /// </summary>
    public void Shop()
    {
        Resources.UnloadUnusedAssets();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.STORE);
    }

    /// <summary>
    /// Unlocks all levels.
    /// </summary>
    public void UnlockAllLevels()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.UNLOCKALLLEVELS);
    }
    
    /// <summary>
    /// Previous panel.
    /// </summary>
    public void LeftPanel()
    {
        panels[currentPanel].SetActive(false);

        // Wraps from the first panel round to the last.
        currentPanel = currentPanel == 0 ? panels.Length - 1 : currentPanel - 1;

        panels[currentPanel].SetActive(true);
        // The position is reset first so that MoveFrom animates from x = -700 back to 0 over 1.3
        // s; RightPanel does the same from +700.
        panels[currentPanel].transform.localPosition = new Vector3(0, 0, 0);

        iTween.MoveFrom(panels[currentPanel], iTween.Hash("x", -700, "time", 1.3f, "isLocal", true, "easeType", iTween.EaseType.easeOutCubic));
    }     


    /// <summary>
    /// Next panel.
    /// </summary>
    public void RightPanel()
    {
        panels[currentPanel].SetActive(false);

        currentPanel = currentPanel == panels.Length - 1 ? 0 : currentPanel + 1;

        panels[currentPanel].SetActive(true);
        panels[currentPanel].transform.localPosition = new Vector3(0, 0, 0);

        iTween.MoveFrom(panels[currentPanel], iTween.Hash("x", 700, "time", 1.3f, "isLocal", true, "easeType", iTween.EaseType.easeOutCubic));
    } 
}
