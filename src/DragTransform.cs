using System.Collections;
using UnityEngine;

// attach this script to a gameobject  to make it draggable on the screen.

[AddComponentMenu("Scripts/DragTransform")]
public class DragTransform : MonoBehaviour
{
	/// <summary>
	/// Unity runs this as a coroutine. The object follows the pointer while the left button is
	/// held.
	/// </summary>
	protected IEnumerator OnMouseDown()
	{
		// Translate object position to screen coordinates
		Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
		
		// Remember clicking offset
		Vector3 offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
		
		// Drag until mousebutton will be released
		while (Input.GetMouseButton(0))
		{
			// Update screenSpace to current Z position of the screen point
			Vector3 curScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
			
			// Depth stays at the object's initial screen z, so the drag stays in a plane facing
			// the camera. The offset keeps the grab point under the cursor instead of snapping the
			// centre to it.
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
			
			transform.position = curPosition;
			
			// Wait until next frame
			yield return 1;
		}
	}
	
}
