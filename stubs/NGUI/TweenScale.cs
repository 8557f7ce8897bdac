// Stand-in for NGUI's TweenScale: a pulse whose progress runs from 0 to 1 over its duration, then
// it switches itself off. Nothing is drawn here, so no scale is changed.
using System;
using UnityEngine;

public class TweenScale : MonoBehaviour
{
    public float duration = 1;
    public float tweenFactor;

    public void ResetToBeginning()
    {
        tweenFactor = 0;
    }

    void Update()
    {
        tweenFactor = Math.Min(1, tweenFactor + Time.deltaTime / duration);
        enabled = tweenFactor < 1;
    }
}
