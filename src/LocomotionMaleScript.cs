/*
 * Drives an Animator and the object's heading from input every frame. The vertical and horizontal
 * axes become damped Speed and Direction parameters, and steering while moving rotates the body
 * about world up. Q and E turn it on the spot, and the Jump button pulses a bool.
 */
using UnityEngine;
using System.Collections;

public class LocomotionMaleScript : MonoBehaviour  {
	
	private Animator anim;
	
	public LocomotionMaleScript()  {
	
	}
	
	private void Start() {		
		// Update needs this reference, so the object must carry an Animator.
		anim = transform.GetComponent<Animator>();
			
	}
	
	private void OnGUI() {
		
	}

	private void Update() 
	{ 	
		float directory = Input.GetAxis("Horizontal");
        float walk = Input.GetAxis("Vertical");
    
		// The 0.15 second damping eases each parameter toward the axis value instead of snapping
		// to it.
		anim.SetFloat("Speed", walk, 0.15f, Time.deltaTime );	
		anim.SetFloat("Direction", directory, 0.15f, Time.deltaTime);
	
		// Axis values within 0.05 of zero count as neutral, so with walk in that band the
		// horizontal axis turns nothing.
		if(walk > 0.05f)
		{				
			if(directory > 0.05f) 
			{
				// The turn is 100 degrees a second, 2 degrees a frame at 50 frames a second.
				transform.Rotate(Vector3.up * (Time.deltaTime * 100f), Space.World);
			}
			
			if(directory < -0.05f) 
			{
				transform.Rotate(Vector3.up * (Time.deltaTime * (-100)), Space.World);
			}
		} 
		else 
		{
			// Moving backward flips the steering, so pressing right while reversing turns left.
			if(walk < -0.05f)
			{
				if(directory > 0.05f)
				{
					transform.Rotate(Vector3.up * (Time.deltaTime * (-100)), Space.World);
				}
				
				if(directory < -0.05f)
				{
					transform.Rotate(Vector3.up * (Time.deltaTime * 100f), Space.World);
				}
		    }
		}
		
		if(Input.GetKey(KeyCode.Q)) 
		{
			anim.SetFloat("Turn", -1, 0.1f, Time.deltaTime);
			transform.Rotate(Vector3.up * (Time.deltaTime * (-100)), Space.World);
		}
		else if(Input.GetKey(KeyCode.E)) 
		{
			anim.SetFloat("Turn", 1, 0.1f, Time.deltaTime);
			transform.Rotate(Vector3.up * (Time.deltaTime * 100f), Space.World);
		}
		else 
		{
			anim.SetFloat("Turn", 0, 0.1f, Time.deltaTime);
		}
		
		if(Input.GetButton("Jump"))
		{
			// Holding the button starts a fresh pulse every frame.
			StartCoroutine(TriggerAnimatorBool("Jump"));
		}
	}
	
	/// <summary>
	/// Sets the bool, waits one frame so the Animator can read it, then clears it.
	/// </summary>
	private IEnumerator TriggerAnimatorBool(string name) 
	{
		anim.SetBool(name, true);
		yield return null;
		anim.SetBool(name, false);
	}
}
