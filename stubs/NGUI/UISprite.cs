// Stand-in for NGUI's UISprite: a widget showing the named picture, filled to fillAmount.
public class UISprite : UIWidget
{
    public string spriteName;
    public float fillAmount = 1;
}
