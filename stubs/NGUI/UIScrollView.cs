// Stand-in for NGUI's UIScrollView: a view whose contents move with it.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
    }
}
