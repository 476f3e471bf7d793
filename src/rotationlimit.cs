using UnityEngine;

/// <summary>
/// Look-rotation limit of the touch controls; GameManager sets paused while the game is paused.
/// </summary>
public class rotationlimit : MonoBehaviour {
	public static bool paused;
}
