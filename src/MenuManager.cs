using UnityEngine;

/// <summary>
/// Shows the menus in order, one at a time, starting with the first.
/// </summary>
public class MenuManager : SingeltonBase<MenuManager>
{
    public GameObject[] menus;
    int currentMenu;

    public void SwitchNextMenu()
    {
        menus[currentMenu].SetActive(false);
        currentMenu++;
        menus[currentMenu].SetActive(true);
    }

    /// <summary>
    /// Before the first menu there is none to show, so that one is only hidden.
    /// </summary>
    public void SwitchPreviousMenu()
    {
        menus[currentMenu].SetActive(false);
        if (currentMenu > 0)
        {
            currentMenu--;
            menus[currentMenu].SetActive(true);
        }
    }
}
