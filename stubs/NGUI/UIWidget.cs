// Stand-in for NGUI's UIWidget: something drawn on the screen in a colour; nothing is drawn here.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = new Color(1, 1, 1);
}
