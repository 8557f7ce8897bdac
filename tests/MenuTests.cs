/*
 * Checks the level selection menu of the main scene: how each level button draws its state, what a
 * press does on an unlocked, untagged, locked or unreachable level, which panel the menu opens on,
 * and the panel arrows, back, shop and unlock-all buttons.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTests
{
    static LevelSelectionMenuManager Menu => Get<LevelSelectionMenuManager>("LevelSelectionMenu");

    [Fact]
    public void LevelButtonsShowTheirState()
    {
        UserPrefs.currentLevel = 3;
        Start();
        // With currentLevel 3 and the default first unlock value of 5, button 3 draws as selected,
        // 5 as unlocked and 6 as locked, each with its own number colour.
        LevelSelectionMenuListnerNew current = Get<LevelSelectionMenuListnerNew>("3");
        LevelSelectionMenuListnerNew unlocked = Get<LevelSelectionMenuListnerNew>("5");
        LevelSelectionMenuListnerNew locked = Get<LevelSelectionMenuListnerNew>("6");
        Assert.True(current.SelectedSprite.activeSelf && current.GlowSprite.activeSelf && !current.NormalSprite.activeSelf);
        Assert.Equal(new Color32(210, 255, 0, 255), current.LevelNumber.color);
        Assert.True(unlocked.NormalSprite.activeSelf && !unlocked.lockedSprite.activeSelf && !unlocked.SelectedSprite.activeSelf);
        Assert.Equal(new Color32(140, 230, 255, 255), unlocked.LevelNumber.color);
        Assert.True(locked.lockedSprite.activeSelf && !locked.NormalSprite.activeSelf);
        Assert.Equal(new Color32(161, 161, 161, 255), locked.LevelNumber.color);
    }

    [Fact]
    public void LevelButtonPressOpensAnUnlockedLevelOrTellsWhyNot()
    {
        Start();
        Do("5 OnClick");
        Assert.Equal(5, UserPrefs.currentLevel);
        Assert.Contains("LevelSelectionMenu:Level5:Selected", output.ToString());
        Assert.True(Sound.click.isPlaying);
        Assert.True(GameObject.Find("LoadingMenu").activeSelf && !Menu.gameObject.activeSelf);
        // With its tag cleared, button 4 does nothing when pressed, so currentLevel stays 5.
        GameObject.Find("4").tag = "Untagged";
        Do("4 OnClick");
        Assert.Equal(5, UserPrefs.currentLevel);
        // Level 6, one past the unlocked count, asks to unlock it, while level 7 only reports that
        // it is not unlocked.
        Do("6 OnClick");
        Assert.Equal(GameManager.GameState.LOCKEDLEVELUNLOCK, State);
        Do("7 OnClick");
        Assert.Equal(GameManager.GameState.LEVELNOTUNLOCKED, State);
    }

    [Fact]
    public void LevelSelectionOpensAtTheHighestUnlockedPanel()
    {
        // With 14 levels unlocked and currentLevel 10, the menu opens on the second panel, hides
        // the unlock-all button and moves the drag panel to x -1150.
        UserPrefs.unlockLevelsArrays = new[] { 14, 1 };
        UserPrefs.currentLevel = 10;
        UserPrefs.totalCoins = 250;
        Start();
        Assert.True(!Menu.panels[0].activeSelf && Menu.panels[1].activeSelf);
        Assert.False(Menu.unlockAllBtn.activeSelf);
        Assert.Equal(-1150, Menu.dragPanel.transform.localPosition.x);
        Assert.Equal("250", Menu.coinsLabel.text);
    }

    [Fact]
    public void PanelArrowsSlideTheNextPanelInAndWrapRound()
    {
        Start();
        // LeftPanel from the first panel shows the second entering at x -700 and the wait brings
        // it to 0. RightPanel from there shows the first at x 700, so the two panels wrap round.
        Do("LevelSelectionMenu LeftPanel");
        Assert.True(!Menu.panels[0].activeSelf && Menu.panels[1].activeSelf);
        Assert.Equal(-700, Menu.panels[1].transform.localPosition.x);
        Do("wait 1.3");
        Assert.Equal(0, Menu.panels[1].transform.localPosition.x);
        Do("LevelSelectionMenu RightPanel");
        Assert.True(Menu.panels[0].activeSelf && !Menu.panels[1].activeSelf);
        Assert.Equal(700, Menu.panels[0].transform.localPosition.x);
    }

    [Fact]
    public void BackShopAndUnlockAll()
    {
        Start();
        Do("1 OnClick", "LevelSelectionMenu Back");
        Assert.True(Menu.gameObject.activeSelf && !GameObject.Find("LoadingMenu").activeSelf);
        Do("LevelSelectionMenu Shop");
        Assert.Equal(GameManager.GameState.STORE, State);
        // The state changes to UNLOCKALLLEVELS, but unlockLevelsArrays still holds the default 5
        // and 1, so nothing is unlocked at this point.
        Do("LevelSelectionMenu UnlockAllLevels");
        Assert.Equal(GameManager.GameState.UNLOCKALLLEVELS, State);
        Assert.Equal(new[] { 5, 1 }, UserPrefs.unlockLevelsArrays);
    }
}
