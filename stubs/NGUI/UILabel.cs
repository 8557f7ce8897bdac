// Stand-in for NGUI's UILabel: a widget showing text.
public class UILabel : UIWidget
{
    public string text = "";
}
