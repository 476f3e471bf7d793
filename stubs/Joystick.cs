// Replacement for the mobile on-screen stick's Joystick: only its position, which FPSPlayer reads.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 position;
}
