// Stand-in for the renderer's MotionBlur image effect: only the component, which FPSPlayer enables on death.
using UnityEngine;

public class MotionBlur : MonoBehaviour { }
