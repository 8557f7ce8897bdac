// Stand-in for NGUI's UIPlaySound: a button's click sound; only its enabled switch is used.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
}
