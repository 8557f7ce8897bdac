// Stand-in for the MotionBlur image effect on the camera (a renderer): only its enabled switch is used.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
}
