using UnityEngine;

public class animationscript : MonoBehaviour {

	private Animator anim;
	/// <summary>
	/// These values match the "idle" integer states that ZoombieAI sets on the animator.
	/// </summary>
	private int walk = 1;
	private int crawl = 3;
	private int idle = 2;
	// Use this for initialization
	void Start ()
	{
		anim = transform.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
