using UnityEngine;

public class FPSPlayer : MonoBehaviour {
	public float maximumHitPoints = 200.0f;
	private float gotHitTimer = -1.0f;
	public Color PainColor = new Color(0.75f, 0.0f, 0.0f, 0.5f);
	public bool crosshairEnabled = true;
	private bool crosshairVisibleState = true;
	private Color handColor = Color.red;
	private Color reticleColor = Color.red;
	[HideInInspector]
	public LayerMask rayMask=0;
public Texture missionreward;
	public Texture deathBg1;
	public Texture deathBg2;
	public static bool scoreongame;
	public bool newdeathbool;
	public float depth;
	public GUISkin myskin;
	public static bool showhealthbool;
	// spawn objects
	[HideInInspector]
	public GameObject weaponCameraObj;
	[HideInInspector]
	public GameObject weaponObj;
	[HideInInspector]
	public GameObject painFadeObj;
	[HideInInspector]
	public GameObject levelLoadFadeObj;
	[HideInInspector]
	public GameObject healthGuiObj;
	[HideInInspector]
	public GameObject healthGuiObjInstance;
	[HideInInspector]
	public GameObject helpGuiObj;
	[HideInInspector]
	public GameObject helpGuiObjInstance;
	[HideInInspector]
	public GameObject PickUpGuiObj;
	[HideInInspector]
	public GameObject PickUpGuiObjGuiObjInstance;
	[HideInInspector]
	public GameObject CrosshairGuiObj;
	[HideInInspector]
	public GameObject CrosshairGuiObjInstance;
	[HideInInspector]
	public Projector shadow;
	public static bool showhealthindicator= false;
	private AudioSource[] aSources;
	public static bool cam2bool;
	public float hitPoints;
	public static bool mynewbool;
	public Texture healthindicator;
	private int INITIAL_HEALTH = 270;
	public float speed = 0.1f;
	public Texture kills;
	public Texture headshots;
	public bool text1 = false;
	public bool text2 = false;
	private bool crosshairTextureState = false;
	public Texture2D Reticle;
	public Texture2D Hand;
	public static bool prefbool = false;
	[HideInInspector]
	public bool restarting=false;
	private bool pickUpBtnState = true;
	private bool zoomBtnState = true;
	private float zoomStopTime;
	[HideInInspector]
	public bool zoomed=false;
	private float zoomStart = -2f;
	private bool zoomStartState;
	private float zoomEnd;
	private bool zoomEndState;
	// sounds
	public AudioClip painLittle;
	public AudioClip painBig;
	public AudioClip die;
	// keybindings
	// moves forward on your current heading
	public static bool moveForward = false;
	// as above, but backward
	public static bool moveBack = false;
	// strafes to the left
	public static bool strafeLeft = false;
	// as above to the right
	public static bool strafeRight = false;
	// jumps up
	public KeyCode jump;
	// crouch
	public KeyCode crouch;
	// sprint
	public KeyCode sprint;
	// fire weapon
	public static bool fire = false;
	// use the zoom function
	public static bool zoom = false;
	// reload weapon
	public static bool reload = false;
	// change fire mode in certain weapons
	public KeyCode fireMode;
	// holsters weapon, deactivates weapon firing
	public KeyCode holsterWeapon;
	// select next weapon in order
	public KeyCode selectNextWeapon;
	public KeyCode selectPreviousWeapon;
	// direct weapon selection
	public KeyCode selectWeapon1;
	public KeyCode selectWeapon2;
	public KeyCode selectWeapon3;
	public KeyCode selectWeapon4;
	public KeyCode selectWeapon5;
	public KeyCode selectWeapon6;
	public KeyCode selectWeapon7;
	public KeyCode selectWeapon8;
	public KeyCode selectWeapon9;
	public KeyCode selectWeapon10;
	// open doors, drop/pick up objects
	public KeyCode use;
	public KeyCode moveObject;
	public KeyCode throwObject;
	// show help screen
	public KeyCode showHelp;
	// reload level
	public KeyCode restartScene;
	// exit game
	public KeyCode exitGame;
	private RaycastHit hit;
	// health bar
	private float currentHealth;

	// The X coordinate of the position on the screen of the health bar
	private int btnHealthX;

	// The Y coordinate of the position on the screen of the health bar
	private int btnHealthY;

	// The width of the health bar
	private int btnHealthWidth;

	// The height of the health bar
	private int btnHealthHeight;

	public Texture clockBG;
	public Texture clockFG;
	private float newBarWidth;
	public static bool hideHelp = false;
	private bool showhey = false;
	private GameObject[] respawn;
	public static bool isStop = false;

	public Joystick moveJoystick;
	
		private Vector2 absJoyPos;
	public static bool isGameOver = false;
	public static bool isGameover1 = false;
	public static bool isGamePlay = false;
	public static bool enoughHealth = false;
	public static bool selectWeappon = false;
	public Texture bulletBg;
	public GameObject[] doors;
	public GameObject[] mygun;
	public Transform to;
	public static float MAX_HEALTH  =1000.0f;
	private AdsManager manager = AdsManager.SharedObject();
	public Vector3 relativePosition;

	#region StartAndUpdateFunctions
	//! Start() : Sets up initial references/values.
	void Start () {
		// These statics outlive scene loads, so every flag is reset here for each new round.
		showhey = false;
		cam2bool=true;
		mygun = GameObject.FindGameObjectsWithTag("gun");
		scoreongame=false;

		showhealthbool = true;
		text2 = false;

		newdeathbool = false;
		text1 = false;
		mynewbool = true;
		moveForward = false;
	
		fire = false;
		zoom = false;
		showhealthindicator = false;
	
		isStop = false;
		isGameOver = false;
		isGamePlay = false;
		enoughHealth = false;
		selectWeappon = false;
		isGameover1 = false;
		prefbool = false;
		// this helps solve some small physics/collision issues with walls, etc.
		Physics.minPenetrationForPenalty = 0.001f;

		// ignore the small proxy objects
		Physics.IgnoreLayerCollision(11, 12);
		Physics.IgnoreLayerCollision(12, 12);
		Physics.IgnoreLayerCollision(11, 9);

		// ignore collision check between bullet proxies and the player, and between bullet proxies
		Physics.IgnoreLayerCollision(8, 13);
		Physics.IgnoreLayerCollision(8, 12);
		Physics.IgnoreLayerCollision(8, 11);
		Physics.IgnoreLayerCollision(8, 10);
		Physics.IgnoreLayerCollision(8, 9);

		// fades the level in
		GameObject obj = Instantiate(levelLoadFadeObj) as GameObject;
		obj.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 2.0f, true);
		
		// instantiate crosshair
		CrosshairGuiObjInstance = Instantiate(CrosshairGuiObj, new Vector3(0.5f, 0.5f, 0.0f), transform.rotation) as GameObject;

			handColor.a = 0.5f;

		if (crosshairEnabled) {
			reticleColor.a = 0.25f;
		} else {
			reticleColor.a = 0.0f;
			CrosshairGuiObjInstance.GetComponent<GUITexture>().color = reticleColor;
		}

		// These must match INITIAL_HEALTH and the 270 used by the health bar in OnGUI, which
		// compares hitPoints against INITIAL_HEALTH to choose the bar formula.
		hitPoints = 270;
		MAX_HEALTH = 270;

		// setup/initialize the health bar on screen

		currentHealth = 102.0f;
		
		// Button widths and heights
		btnHealthWidth = (int)(Screen.width * .21f);
		btnHealthHeight = (int)(Screen.width * .028f);

		// Position of the health bar
		btnHealthX = (int)(Screen.width * .4f);
		btnHealthY = (int)(Screen.width * .025f);
		hideHelp = false;
		// Keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		if(PlayerPrefs.GetString("GyroGameOver")=="True")
		{
		// After a stored game over, the player starts at this fixed position.
		Vector3 dd= new Vector3(-1.311687f,1.872464f,6.1f);
		transform.position=dd;
		}
	}
		void FixedUpdate() {
			
		// movement controls set up here
		Ironsights myIronsights = GetComponent<Ironsights>();
		FPSRigidBodyWalker speedControl= GetComponent<FPSRigidBodyWalker>();
		PlayerWeapons playWeapons = weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior weapBehavior = playWeapons.weaponOrder[playWeapons.childNum].GetComponent<WeaponBehavior>();

		// With DualOn, forward movement is forced and the joystick is not read at all.
		if(PlayerPrefs.GetString("DualOn")=="True")
		{
		moveForward=true;
		}
		else
		{
		if(Application.platform==RuntimePlatform.WindowsEditor) {
			
			absJoyPos = new Vector2(Mathf.Abs(Input.GetAxis("Horizontal")), Mathf.Abs(Input.GetAxis("Vertical")));
		} else {
			absJoyPos = new Vector2(Mathf.Abs(moveJoystick.position.x), Mathf.Abs(moveJoystick.position.y));
		}
		
		// Equal nonzero magnitudes match none of these branches, so the previous movement flags
		// stay set.
		if (absJoyPos.x == 0 && absJoyPos.y == 0) {

			moveForward = false;
			moveBack = false;
			strafeLeft = false;
			strafeRight = false;
			
		} else if (absJoyPos.y > absJoyPos.x) {

			// moveJoystick is read here even in the editor, so it must be assigned there as well.
			if (moveJoystick.position.y > 0 || Input.GetAxis("Vertical") > 0) {
				moveForward = true;
				moveBack = false;
				strafeLeft = false;
				strafeRight = false;
			}else
			{
			
			moveBack =true;
			moveForward=false;
			strafeLeft = false;
			strafeRight = false;
			}
		} else if (absJoyPos.y < absJoyPos.x) {
			
			if (moveJoystick.position.x < 0 || Input.GetAxis("Horizontal") < 0) {
				strafeLeft = true;
				strafeRight = false;
				moveForward = false;
				moveBack = false;
			} else {
				strafeRight = true;
				strafeLeft = false;
				moveForward = false;
				moveBack = false;
			}
		}
			

		
		}

			
		// restarts the level
		if(Input.GetKey(restartScene)) {
			GameObject obj = Instantiate(levelLoadFadeObj) as GameObject;
			obj.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 2.0f, false);
			
			shadow.transform.parent = Camera.main.transform.parent;
			restarting=true;
			
			
			// This disables every script under the parent, this one included, so FixedUpdate stops
			// running. The shadow is reparented first.
			foreach(MonoBehaviour cz in transform.parent.transform.gameObject.GetComponentsInChildren<MonoBehaviour>()) {
			
				if(cz) {
					cz.enabled = false;
				}
			}
		}
		
		// toggle zoom state
		// zoom only if you just pressed the zoom key
		if(zoom) {
			if(!zoomStartState) {
				zoomStart = Time.time;
				zoomStartState = true;
				zoomEndState = false;
				
				// DOUBLE TAP TO ZOOM
				if(zoomEnd - zoomStart < 0.4f) {
					if(!zoomed) {
						zoomed = true;
					} else {
						zoomed = false;
					}
				}
			}
		} else {
			// restore zoom if you stop pressing zoom key
			// but only if you have been holding zoom for a certain amount of time
			// this allows a quick tap instead of hold to turn "zoom lock" on
			if(!zoomEndState) {
				zoomEnd = Time.time;
				zoomEndState = true;
				zoomStartState = false;
				// Held longer than 0.4 s counts as hold-to-zoom and unzooms on release; a shorter
				// tap keeps the toggled state. The initial zoomStart of -2 makes the first release
				// unzoom.
				if(zoomEnd - zoomStart > 0.4f) {
					zoomed = false;
				}
			}
		}
		
		// check to see if we are zoomed artificially - might still be zoomed from keypress
		if(zoomed) {
			zoomBtnState = false;
		} else {
			if(!zoomBtnState) {
				zoomStopTime = Time.time;
				zoomBtnState = true;
			}
		}
		
		// check to see if our crosshair and crosshair brackets are turned on/off while we are in
		// zoom/aim down sights
		if(myIronsights.reloading || zoomed) {
			// The crosshair is hidden for ADS or reloading, but not during a melee swing or when
			// unarmed.
			if(weapBehavior.meleeSwingDelay==0 && !weapBehavior.unarmed && crosshairVisibleState) {
				CrosshairGuiObjInstance.GetComponent<GUITexture>().enabled = false;
				crosshairVisibleState = false;
			}
		} else if((weapBehavior.bulletsPerClip != weapBehavior.bulletsToReload && 
			weapBehavior.reloadLastStartTime + weapBehavior.reloadLastTime < Time.time)  ||
			weapBehavior.bulletsPerClip == weapBehavior.bulletsToReload) {
			// The 0.2 s delay after leaving zoom keeps it from flashing back during the zoom-out.
			if(!crosshairVisibleState && zoomStopTime + 0.2f < Time.time) {
				CrosshairGuiObjInstance.GetComponent<GUITexture>().enabled = true;
				crosshairVisibleState = true;
			}
		}
		
		// check to see if the player can pick an object up or change the reticle to the default style
if(!myIronsights.reloading && 
			!weapBehavior.lastReload && !playWeapons.switching && !speedControl.canRun &&
			speedControl.sprintStopTime + 0.4f < Time.time) {
			
			// The direction works out to the camera's forward vector; the ray reaches 3 units and
			// tests only rayMask layers.
			if(Physics.Raycast(Camera.main.transform.position, (Camera.main.transform.position + Camera.main.transform.forward * 5.0f - Camera.main.transform.position).normalized, out hit, 3.0f, rayMask)) {
				// Looking at a PickUp leaves the reticle unchanged; anywhere else a pending
				// texture change falls back to the default reticle.
				if(hit.collider.gameObject.tag=="PickUp") {		
				} else {
					if(crosshairTextureState) {
						UpdateReticle(true);
					}
					
				}
				
			} else {
				if(crosshairTextureState) {
					UpdateReticle(true);
				}
			}
		} else {
			if(crosshairTextureState) {
				UpdateReticle(true);
			}
		}
		
		if (Input.GetKey(use)){
			pickUpBtnState = false;
		} else {
			pickUpBtnState = true;
		}
	}
	#endregion
	
	#region GameFunctions
	//! DoZoomEnd() : End the zoomed state
	void DoZoomEnd() {
		zoom = false;
		fire = true;
		CancelInvoke("DoZoomEnd");
	}
	
	//! StartGamePlay() : Controls the start of play functionality.
	void StartGamePlay() {
		isGamePlay = true;
	}
	
	public void PickItem()
	{
		crosshairTextureState = true;
		selectWeappon = true;
	}
	
	public void ChangeCrossHair()
	{
		crosshairTextureState = true;
	}
	
	//! UpdateReticle(bool.) : Update the reticle style
	void UpdateReticle(bool reticleType) {
		if(!reticleType) {
			CrosshairGuiObjInstance.GetComponent<GUITexture>().texture = Hand;
			CrosshairGuiObjInstance.GetComponent<GUITexture>().color = handColor;
		} else {
			CrosshairGuiObjInstance.GetComponent<GUITexture>().texture = Reticle;
			CrosshairGuiObjInstance.GetComponent<GUITexture>().color = reticleColor;
			// Only the reticle branch clears the flag, so the reset is applied once, while a hand
			// texture stays pending.
			crosshairTextureState = false;
		}
	}
	
	//! HealPlayer(float.) : Gives player health.
	//!	Player health is increased by healAmt, up to the maximum health.
	public void HealPlayer(float healAmt) {
		// you're dead, what?
		if(hitPoints <= 0) {
			return;
		}
		
		HealthText hText = healthGuiObjInstance.GetComponent<HealthText>();
		HealthText[] allTexts = healthGuiObjInstance.GetComponentsInChildren<HealthText>();
		
		// don't heal past your max health
		if(hitPoints + healAmt > maximumHitPoints) {
			hitPoints = maximumHitPoints;
		} else {
			hitPoints += healAmt;
		}

		
		// update hit point values
		hText.healthGui = Mathf.Round(hitPoints);
		// The health GUI needs at least two HealthText components in its hierarchy, or this index
		// throws.
		allTexts[1].healthGui = Mathf.Round(hitPoints);
		
		// change color of the player number depending on health
		if(hitPoints <= 25) {
		hText.guiText.material.color = Color.red;
		} else if(hitPoints <= 40) {
		hText.guiText.material.color = Color.yellow;
		} else {
		hText.guiText.material.color = hText.textColor;
		}
	}

	void  OnCollisionEnter(Collision other) {
		
		// Touching any other collider clears isStop, and leaving any collider clears it too.
		if (other.collider.name == "barbedWireRoll") {
		print ("stopp");
			isStop = true;
		}
		else
		{
		print ("dont b stop");
		isStop = false;
		}
		}
		
	void  OnCollisionExit(Collision other) {
		
	isStop = false;
	}
	//! ApplyDamage(float.) : Applies damage to the player.
	//! Player health is decreased by damage. The player may become dead.
	public void ApplyDamage(float damage) {
		// you're dead, what?
		if(hitPoints <= 0) {
			return;
		}
		
		print ("health reduce");
		// take away a few hitPoints
		int yaw=0;
		int yaw1=0;
		hitPoints -= damage;
		print ("hit   :"+hitPoints);
		print ("damage  :"+damage);

		
		// we got hit and play the hurt sounds
		if (Time.time > gotHitTimer && painBig && painLittle) {
			
			// The big pain sound plays below 40 hit points or for a hit above 30; gotHitTimer then
			// mutes further pain sounds for 0.5 to 0.75 s. Both clips must be assigned or no sound
			// plays.
			if (hitPoints < 40.0f || damage > 30.0f) {
				if( PlayerPrefs.GetString("SoundOn")=="True"){
				AudioSource.PlayClipAtPoint(painBig, Camera.main.transform.position);
				}
				gotHitTimer = Time.time + Random.Range(0.5f, 0.75f);
			} else{
					if(PlayerPrefs.GetString("SoundOn")=="True"){
				AudioSource.PlayClipAtPoint(painLittle, Camera.main.transform.position);
					}
				gotHitTimer = Time.time + Random.Range(0.5f, 0.75f);
			}
		}

		// Each kick angle ends up either 0 or at least 50 in size: 23 becomes 50, -7 becomes -50.
		yaw = Random.Range(100, -100);
if(yaw<50 && yaw>0){
			yaw=50;
		}
		if(yaw<0 && yaw>-50){
			yaw=-50;
		}
		
		yaw1 = Random.Range(100, -100);	
		if(yaw1<50 && yaw1>0){
			yaw1=50;
			}	
			if(yaw1<0 && yaw1>-50){
				yaw1=-50;
			}
		Quaternion ya = Quaternion.Euler(Camera.main.transform.localRotation.eulerAngles - new Vector3(yaw, yaw1, 0.0f));
			// Slerp by 0.016 applies only 1.6% of the offset, so a 50 degree kick turns the camera
			// by about 0.8 degrees.
			Camera.main.transform.localRotation = Quaternion.Slerp(Camera.main.transform.localRotation, ya, 0.016f);
		
		// mynewbool lets the death sequence start only once; later hits return early anyway
		// because hitPoints is already at or below zero.
		if (hitPoints <= 0.0f && mynewbool) 
			{
			GameManager.checkbool=false;
			cam2bool =false;
				
					to.localEulerAngles = new Vector3(to.localEulerAngles.x, to.localEulerAngles.y, Mathf.LerpAngle(transform.localEulerAngles.z, 0.006252823f, Time.deltaTime * 6));
				transform.rotation = Quaternion.Slerp(transform.rotation, to.rotation, Time.deltaTime * 10);
					
			print("hellllllllllllllll0");
			GameObject nn = GameObject.Find("FPS Camera");
			nn.GetComponentInChildren<MotionBlur>().enabled=true;
			Camera.mainCamera.transform.Rotate(new Vector3(-1.6016f,-14.48292f,55.68937f));

			// gunactive sets newdeathbool, which starts the game-over screen in OnGUI; it needs at
			// least one object tagged gun.
			Invoke("gunactive",0.0f);
			Invoke("Die",1.0f);
			mynewbool = false;
			}
		}
	
	void newfade(){
	
	print("fade  in is calling");
	showhealthindicator=false;
	
	
	}
	//! Die() : Handles player death.
	void  Die() {
		
		newdeathbool = true;
		

			if(PlayerPrefs.GetString("SoundOn")=="True"){
		AudioSource.PlayClipAtPoint(die, Camera.main.transform.position);
				}
		GameObject obj = Instantiate(painFadeObj) as GameObject;
		obj.GetComponent<PainFade>().FadeIn(PainColor, 0.75f);
		
		// freeze player
		foreach(MonoBehaviour bg in transform.parent.transform.gameObject.GetComponentsInChildren<MonoBehaviour>()) {
			
			if(bg) {
				bg.enabled = false;
			}
		}
	}
	#endregion

void OnGUI () 
{
	
if(showhealthindicator && GameManager.checkbool)
		{
		
		print("healthindicator");
		GUI.DrawTexture(new Rect(Screen.width*0, Screen.height*0, Screen.width,Screen.height), healthindicator);
		// The full-screen damage overlay clears itself one second later through newfade.
		Invoke("newfade",1);
		}
		
	
if(showhealthbool)
		{
		//Health Bar
		if(hitPoints == INITIAL_HEALTH)
			
		newBarWidth=(currentHealth/100.0f)*btnHealthWidth/1.23f;
		
		
		else
		
		{
		
		currentHealth=hitPoints;
		newBarWidth=(currentHealth/270.0f)*btnHealthWidth/1.23f;
		
		}
		GUI.DrawTexture(new Rect( btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
		
		if(hitPoints>0)
		GUI.DrawTexture(new Rect( Screen.height*0.77f,btnHealthY+btnHealthY*.88f, newBarWidth,btnHealthHeight-btnHealthHeight*1.6f), clockFG);
		}
		
if(newdeathbool)
{

 GameManager.checkbool=false;
print("value of new death bool is"+newdeathbool);
// texture1 shows the first panel after 2 s; texture2 shows the stats panel after 3.5 s.
Invoke("texture1",2);
	if(text1)
{
GameManager.missioncomplete=true;
print(" draw    texture1");

// The panel is 60% of the screen width and centered. At 1280 wide it is 768 px wide at x 256 and
// is drawn 494 px tall (515/800), while its vertical centering uses 530/940.
GUI.DrawTexture(new Rect((Screen.width-(Screen.width*0.6f))/2, (Screen.height-((Screen.width*0.6f)*530f/940f))/2, (Screen.width*0.6f), (Screen.width*0.6f)*515f/800f), deathBg1);
}
Invoke("texture2",3.5f);
if(text2)
{
					GameManager.checkbool=false;
							// showhey limits the interstitial to once per game over.
							if(!showhey){
						manager.ShowHeyzapInterstitial();
						showhey=true;
					}
print("draw texture2");
GUI.DrawTexture(new Rect((Screen.width-(Screen.width*0.6f))/2, (Screen.height-((Screen.width*0.6f)*530f/940f))/2, (Screen.width*0.6f), (Screen.width*0.6f)*515f/800f), deathBg2);
// Icon heights use each texture's aspect, e.g. 78/204 for kills.
GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.45f, Screen.width*0.14f,Screen.width*0.14f*78f/204f), kills);
GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.55f, Screen.width*0.2f,Screen.width*0.2f*78f/334f), headshots);
GUI.Label(new Rect(Screen.width*0.515f, Screen.height*0.48f, Screen.width*0.25f,Screen.width*0.25f), ""+GameManager.zombieno,myskin.customStyles[25]);
GUI.Label(new Rect(Screen.width*0.495f, Screen.height*0.48f, Screen.width*0.23f,Screen.width*0.23f), "x",myskin.customStyles[25]);
GUI.Label(new Rect(Screen.width*0.515f, Screen.height*0.58f, Screen.width*0.25f,Screen.width*0.25f), ""+ZoombieAI.headshotcount,myskin.customStyles[25]);
GUI.Label(new Rect(Screen.width*0.495f, Screen.height*0.58f, Screen.width*0.23f,Screen.width*0.23f), "x",myskin.customStyles[25]);

			   GUI.Label(new Rect(Screen.width*0.495f, Screen.height*0.67f, Screen.width*0.23f,Screen.width*0.23f), "$",myskin.customStyles[25]);
			
			    GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.65f, Screen.width*0.19f,Screen.width*0.19f*78f/334f), missionreward);
			     GUI.Label(new Rect(Screen.width*0.515f, Screen.height*0.67f, Screen.width*0.25f,Screen.width*0.25f), ""+GameManager.score,myskin.customStyles[25]);
   // Cash is written to PlayerPrefs on every GUI pass while the stats panel shows, and again on
   // either button.
   PlayerPrefs.SetInt("cash",GameManager.score);
prefbool=true;	
if(GUI.Button(GameManager.homerect,"",myskin.customStyles[28])){	      
			    	
	PlayerPrefs.SetInt("cash",GameManager.score);
			    	// timeScale is global and carries into the next scene, so it is set back to 1
			    	// before going home.
			    	Time.timeScale = 1;
			      Application.LoadLevel("MainMenue");		      
			    
			    }       
			    
			    if(GUI.Button(GameManager.gameOverRestartRect, "",myskin.customStyles[29]))
			    {
			      Application.LoadLevel(Application.loadedLevel);
			      
				// zombieno is static and survives the reload, so it is cleared by hand.
				GameManager.zombieno=0;
				PlayerPrefs.SetInt("cash",GameManager.score);print("PrefERENCR"+PlayerPrefs.GetInt("cash"));
			      
			    }
}
 
			
}
	}
	
	void texture1()
	{
			GameManager.gameoverbool = true;
			GameManager.checkbool =false;
			
			print("texture1");
			
			text1=true;
	
	}
	
	void texture2()
	{
		print("texture2");
		
		text2=true;
	
	}
	
	void myboolcheck()
	{
	print("boool check");
		GameObject nn = GameObject.Find("FPS Camera");
		nn.GetComponentInChildren<MotionBlur>().enabled=true;
		mynewbool =false;
		
			Invoke("gunactive",0.0f);
	}
	
	void gunactive()
	{
	newdeathbool =true;
	mygun[0].SetActive(false);
	CancelInvoke();
	}
}
