using UnityEngine;

/// <summary>
/// Keeps the riding overlay that the HUD hands it, to show it again.
/// </summary>
public class SubMenusManager : SingeltonBase<SubMenusManager>
{
    GameObject hud;

    public void SetHud(GameObject hud)
    {
        this.hud = hud;
    }

    public void EnableHud()
    {
        hud.SetActive(true);
    }
}
