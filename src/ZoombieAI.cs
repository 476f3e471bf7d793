using UnityEngine;

//This program is for zombie behavirol

public class ZoombieAI : MonoBehaviour {

	//This is the nav mesh agent of enemy
	private NavMeshAgent my_NMA;
	//this is target of enemy
	private GameObject target;
	//this is distance between the enemy  and player
	private float playerDistance;
	//This is enemy attack animation number
	private int walk = 1, attack = 4, death = 2;
	/// <summary>
	/// Holds the last ray hit; health() later damages whatever collider this ray struck, so the ray
	/// must have hit the player before an attack lands.
	/// </summary>
	RaycastHit hit;
	//set true if this enemy is dead
	private bool isDeath;
	//set true if player dead
	private bool playerdeath;
	//Set a random value where enemy stay when player dead
	private int randomNo;
	//We used in fade IN/OUT
	public GameObject levelLoadFadeObj;
	//ramming sound of zombie when dead
	public AudioClip deathSound;
	//This is blood line for zombie when zsombie is hit by bullet
	public GameObject blood;
	//this is prefebblood GameObject
	public GameObject prefebblood;
	//zoombie is hit sound
	public AudioClip zombiehit;
	//zombie hit init
	private bool isZombiehit;
	//fade bool
	private bool myfade;
	//audio bool
	private bool isAudio;
	//This is player GameObject
	public GameObject Player;
	//this is position of player
	private Vector3 PlayerPosition;
	//this is animator of the zombie
	private Animator anim;
	//changecolor bool
	private bool changecolor;
	//headshotcount static int
	public static int headshotcount;
	//this is scorebool static bool
	public static bool scorebool;
	//this is headscorebool static bool
	public static bool headscorebool;
	//this is bodyscorebool static bool
	public static bool bodyscorebool;
	//this is colbool bool
	private bool colbool;
	//this is scorepopup Transform
	public Transform scorePopup1;
	//this is scorepopup Transform
	public Transform scorePopup2;
	//this is newbool static bool
	public static bool newbool;
	//This is a particle effect when enemy is dead
	public GameObject pf;
	//this is mybool bool
	private bool mybool;
	//counter attack int
	public static int counterattack;
	//This is red fade object
	public GameObject painFadeObj;
	//This is the damage zombie gives when it hits player
	public int damage = 120;
	//This  pain color
	public Color PainColor = new Color(0.75f, 0, 0, 0.5f);
	//ENEMY COUNT
	public static bool enemycount  = false;
	void Awake()
	{
		target = GameObject.FindGameObjectWithTag("Player");
	}
	// Use this for initialization
	void Start () {
		anim = transform.GetComponent<Animator> ();
		my_NMA = GetComponent<NavMeshAgent>();
		isDeath = false;
		playerdeath = false;
		randomNo = 0;
		Time.timeScale = 1;
		isAudio = true;
		isZombiehit = true;
		myfade = true;
		changecolor = false;
		enemycount = false;
		mybool = false;
		colbool = false;
		scorebool = false;
		headscorebool = false;
		bodyscorebool = false;
	}

	// Update is called once per frame
	void Update () {
		// While the player flag is false, PlayerDeath is scheduled again every frame; it cancels
		// pending calls of itself when it runs.
		if (FPSPlayer.mynewbool == false) {
			myfade= false;
			playerdeath = true;
			Invoke ("PlayerDeath", 1f);
		}

		if (colbool == false && FPSPlayer.mynewbool == true) {
			if (isDeath == true && playerdeath == false) {
				// A dead zombie only stops its agent and skips all chase and attack logic.
				my_NMA.Stop ();
				return;

			} else if (colbool == false && playerdeath == false) {
				//Any time agent location is changing with target
				my_NMA.SetDestination (target.transform.position);
				//Measure Distance of enemy and player
				playerDistance = Vector3.Distance (target.transform.position, transform.position);
				//Measure Direction of Player
				Vector3 direction = target.transform.position - transform.position;

				//If Direction of enemy near with player the nemy move forward
				if (Physics.Raycast (transform.position + new Vector3 (0, 0.2f, 0), direction, out hit, 10f)) {
					Debug.DrawRay (transform.position, direction, Color.white);
					// The tag compared here ends with a space, so it matches only colliders tagged
					// exactly that way.
					if (hit.collider.tag == "Player ") {
						transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 0.05f);
					}
				}
				//If distance between enemy and player less than 2.5 the stop the agent
				//and attack player
				if (playerDistance < 2.5 && isDeath == false) {
					my_NMA.Stop ();
					// Turns quickly toward the player, then fixes pitch at 12 degrees and roll at
					// 0 so the attack pose leans in.
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target.transform.position - transform.position), Time.deltaTime * 12f);
					transform.eulerAngles = new Vector3 (12, transform.eulerAngles.y, 0);

					if (isDeath == false && colbool == false) {
						isZombiehit = true;
						// myfade acts as the attack cooldown: cleared on attack and set again by
						// fade() after 2.5 seconds, giving at most one hit per 2.5 seconds.
						if (isZombiehit == true && myfade == true  && FPSPlayer.mynewbool == true) {
							changecolor = true;
							print ("i m in attack");
							myfade = false;
							anim.SetInteger ("idle", 4);
							Invoke ("fadein", 1f);
							// Damage is applied 1.8 seconds after the attack starts, with the
							// sound and indicator at 1 second.
							Invoke ("health", 1.8f);
							Invoke ("fade", 2.5f);
						}
					}
					isZombiehit = false;
					Invoke ("ToStopPlayerSound", 1.3f);
				} 
				// At exactly 2.5 neither branch runs, so the animation state stays unchanged.
				if (playerDistance > 2.5 && colbool == false) {
					isDeath = false;
					anim.SetInteger ("idle", walk);
				}
			}

		}
	}
	void fadein()
	{

		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			AudioSource.PlayClipAtPoint (zombiehit, transform.position);
		}
		FPSPlayer.showhealthindicator = true;
		changecolor = false;
	}
	void fade()
	{
		myfade = true;
	}
	void newfade()
	{
	}
	void ToStopPlayerSound()
	{
		isZombiehit = true;
		CancelInvoke ("ToStopPlayerSound");
	}

	//called if enemy is hit throung Headshot
	public void myheaddeath()
	{
		isDeath = true;
		anim.SetInteger ("idle", death);
		isAudio = true;
		print ("death through head shot");
		// A bite begun before this death must not land or sound.
		CancelInvoke ("fadein");
		CancelInvoke ("health");

		// isAudio was just set true, so only the sound setting decides whether the clip plays.
		if (PlayerPrefs.GetString ("SoundOn") == "True" && isAudio == true) {
			AudioSource.PlayClipAtPoint (deathSound, transform.position);
			isAudio = false;
		}
		//Run an invoke for destroying enemy
		Invoke ("untagged", 1.9f);
		// The head shot score flag is raised 1 second in, and the zombie is removed 2 seconds
		// after that (3 seconds total).
		Invoke ("headshotbool", 1f);
	}
	public void headshotbool()
	{
		headscorebool = true;
		scorebool = true;
		Invoke("destroyzombiehead",2f);
	}
	//Called if enemy is hit through body shot
	public void mydeath()
	{
		isDeath = true;
		anim.SetInteger ("idle", death);
		isAudio = true;
		print ("death through body sht");
		CancelInvoke ("fadein");
		CancelInvoke ("health");
		if (PlayerPrefs.GetString ("SoundOn") == "True" && isAudio == true) {
			print ("deathSound");
			audio.PlayOneShot (deathSound);
		}
		isAudio = false;
		Invoke ("untagged", 1.9f);
		Invoke ("bodyshot", 1f);
	}
	public void bodyshot()
	{
		// Score flags are raised only if the zombie is still marked dead at this point.
		if (isDeath == true) {
			bodyscorebool = true;
			scorebool = true;
		}
		Invoke ("destroyzombie",2f);
	}
	void untagged()
	{
		gameObject.tag = "Untagged";
		// Runs once per shot death at 1.9 seconds, counting the kill before the zombie is
		// destroyed; car deaths never reach here.
		GameManager.zombieno++;
		CancelInvoke ("untagged");
	}
	public void health()
	{
		// Damages the player the zombie attacks; DontRequireReceiver keeps this from erroring
		// when no ApplyDamage handler exists.
		target.SendMessageUpwards ("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
		print ("im here in health");
		CancelInvoke ("health");
	}
	//function to destroy enemy when enemy is dead through body shot
	public void destroyzombie()
	{
		// The popup spawns 2 units up and 6 along world z, facing the player's yaw.
		Instantiate(scorePopup1,transform.position+new Vector3(0,2,6), Quaternion.Euler(0,target.transform.localEulerAngles.y,0));
		Destroy(gameObject);
	}
	//function to destroy enemy when enemy is dead through head shot
	public void destroyzombiehead()
	{
		headshotcount ++;
		Instantiate(scorePopup2,transform.position+new Vector3(0,2,6), Quaternion.Euler(0,target.transform.localEulerAngles.y,0));
		Destroy(gameObject);
	}

	//This function called when player is dead
	public void PlayerDeath()
	{
		playerdeath = true;  
		anim.SetInteger ("idle", 0);
		my_NMA.Stop();
		CancelInvoke ("PlayerDeath");
	}
	public void OnCollisionEnter(Collision col)
	{
		// A car hit sets colbool, which shuts off all Update logic for this zombie; it is removed
		// after 5 seconds with no score flags or kill count.
		if (col.collider.tag == "mycar") {
			isDeath = true;
			colbool = true;
			my_NMA.Stop ();
			anim.SetInteger ("idle", death);
			CancelInvoke ("fadein");
			CancelInvoke ("health");
			isAudio = true;
			if (PlayerPrefs.GetString ("SoundOn") == "True" && isAudio == true) {
				audio.PlayOneShot (deathSound);
				isAudio = false;
			}
			Invoke ("destroyzombiecar",5f);
		}
	}
	void destroyzombiecar()
	{
		Destroy(gameObject);
	}
}
