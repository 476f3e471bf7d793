/*
 * Runs the in-level HUD, pause menu and score for a level. It shares public static flags with
 * other classes (ZoombieAI, FPSPlayer, WeaponBehavior, PlayerWeapons, rotationlimit) to show or
 * hide their on-screen parts. Start resets that static state and sizes every button from the
 * screen dimensions. Update handles the Escape pause toggle and schedules delayed scoring. OnGUI
 * draws the buttons, enlarging each while the pointer is over it, and freezes or resumes play
 * through the global Time.timeScale.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
		AdsManager manager;
		public Texture zombiesscore;
		public GUISkin myskin;
		public static bool missioncomplete;
		public Texture missioncompleteext;
		public Texture reloadingtext;
		public Texture missionfailtext;
		
		
		/// <summary>
		/// Each small/big pair is one button: the small rect is its resting size and the big one is
		/// its hover size, slightly larger and shifted up-left; OnGUI copies one of them into the
		/// live rect on every call.
		/// </summary>
		Rect smallgameoverrestartrect;
		Rect biggameoverrestartrect;
		
		Rect smallgameovermenurect;
		Rect biggameovermenurect;
		
		/// <summary>
		/// Public and static so other code can read them; OnGUI reassigns them on every call.
		/// </summary>
		public static Rect gameOverRestartRect;
		public static Rect gameOverMenuRect;
		
		public static bool checkpause;
		
		public static Rect homerect;
		Rect smallhomerect;
		Rect bighomerect;
		
		Rect smallpauseRect;
		Rect bigpauseRect;

		Rect smallrestartRect;
		Rect bigrestartRect;
		
		Rect smallresumeRect;
		Rect bigresumeRect;
		
		Rect smallmenuRect;
		Rect bigmenuRect;
		
		Rect pauserect;
		Rect restartRect;
		Rect resumeRect;
		Rect menuRect;
		
		public Texture bg;
		
		public GameObject Joystick;
		public GameObject crossaim;

		public static bool GameOver;
		public static bool isPause;
		
		/// <summary>
		/// Set by the resume button; the next Update consumes it and restarts time, so play resumes
		/// one frame after the click.
		/// </summary>
		private bool resumeClick;

		public Texture texBG;

		public GameObject levelLoadFadeObj;
		
		/// <summary>
		/// One-shot request to show an interstitial ad, cleared as soon as the ad is shown.
		/// </summary>
		private bool showhezap;
		
		public Texture zombiestex;
		public static int zombieno;
		
		public Rect zoomRect;
		public int zoomFingerId;
		
		public static bool scorebool;
		public static bool showzoom;
		public static int score;
		public static int cash1;
		public static bool checkbool;
		public static bool gameoverbool;
		public static bool checkhitZoom=true;
		private void Start ()
		{

				// Keeps the device screen from dimming during play.
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
				manager = AdsManager.SharedObject ();
				gameoverbool = false;
				checkbool = true;
				checkpause = true;
				// Time.timeScale is global and survives scene loads, so a level entered from a
				// paused state would otherwise stay frozen.
				Time.timeScale = 1;
				GameOver = false;
				isPause = false;
				resumeClick = false;
				showhezap = false;
				zombieno = 0;
		checkhitZoom=true;
		// Heights are derived from screen width times a width:height ratio, so buttons keep their
		// proportions on any aspect ratio. On a 1280x720 screen this square is 140.8 px wide at
		// x=972.8, y=410.4. The float factor comes first, so the ratio math is never
		// integer-truncated.
		zoomRect = new Rect(Screen.width*0.76f,Screen.height*0.57f,Screen.width*0.11f,Screen.width*0.11f*95/95);
		
				// On a 1280-wide screen the pause button is 76.8 px at x=1203.2 and grows to 102.4
				// px at x=1196.8 on hover.
				smallpauseRect = new Rect (Screen.width * 0.94f, Screen.height * 0.01f, Screen.width * 0.06f, Screen.width * 0.06f * 152 / 152);
				bigpauseRect = new Rect (Screen.width * 0.935f, Screen.height * 0.009f, Screen.width * 0.08f, Screen.width * 0.08f * 152 / 152);
		
				smallrestartRect = new Rect (Screen.width * 0.23f, Screen.height * 0.5f, Screen.width * 0.18f, Screen.width * 0.18f * 160 / 400);
				bigrestartRect = new Rect (Screen.width * 0.225f, Screen.height * 0.495f, Screen.width * 0.2f, Screen.width * 0.2f * 160 / 400);
		
				smallresumeRect = new Rect (Screen.width * 0.59f, Screen.height * 0.5f, Screen.width * 0.18f, Screen.width * 0.18f * 160 / 400);
				bigresumeRect = new Rect (Screen.width * 0.585f, Screen.height * 0.495f, Screen.width * 0.2f, Screen.width * 0.2f * 160 / 400);
		
				smallmenuRect = new Rect (Screen.width * 0.41f, Screen.height * 0.5f, Screen.width * 0.18f, Screen.width * 0.18f * 160 / 400);
				bigmenuRect = new Rect (Screen.width * 0.405f, Screen.height * 0.495f, Screen.width * 0.2f, Screen.width * 0.2f * 160 / 400);

				smallgameoverrestartrect = new Rect (Screen.width * 0.595f, Screen.height * 0.68f, Screen.width * 0.18f, Screen.width * 0.18f * 160 / 400);
				biggameoverrestartrect = new Rect (Screen.width * 0.585f, Screen.height * 0.675f, Screen.width * 0.2f, Screen.width * 0.2f * 160 / 400);
		
				smallgameovermenurect = new Rect (Screen.width * 0.3f, Screen.height * 0.6f, Screen.width * 0.13f, Screen.width * 0.13f * 88 / 288);
				biggameovermenurect = new Rect (Screen.width * 0.295f, Screen.height * 0.595f, Screen.width * 0.15f, Screen.width * 0.15f * 88 / 288);
		
				smallhomerect = new Rect (Screen.width * 0.25f, Screen.height * 0.325f, Screen.width * 0.06f, Screen.width * 0.06f * 250 / 250);
				bighomerect = new Rect (Screen.width * 0.245f, Screen.height * 0.315f, Screen.width * 0.08f, Screen.width * 0.08f * 250 / 250);
		
				missioncomplete = false;
		
				// Covers the four MusicOn/SoundOn combinations: music plays whenever MusicOn is
				// "True", and the listener is muted only when both are "False". If either key
				// holds anything else, no branch runs and audio is left as it is.
				if (PlayerPrefs.GetString ("MusicOn") == "True" && PlayerPrefs.GetString ("SoundOn") == "True") {
						audio.Play ();
						AudioListener.volume = 1;
				}
				if (PlayerPrefs.GetString ("MusicOn") == "False" && PlayerPrefs.GetString ("SoundOn") == "True") {
						audio.Stop ();
						AudioListener.volume = 1;
				}
				if (PlayerPrefs.GetString ("MusicOn") == "True" && PlayerPrefs.GetString ("SoundOn") == "False") {
						audio.Play ();
						AudioListener.volume = 1;
				}
				if (PlayerPrefs.GetString ("MusicOn") == "False" && PlayerPrefs.GetString ("SoundOn") == "False") {
						AudioListener.volume = 0;
				}
				print ("PrefERENCR" + PlayerPrefs.GetString ("MusicOn"));
				// GetInt returns 0 for a missing key, so a fresh game starts at 0. A restart saved
				// with score 300 resumes at 300, while one saved at 50 starts over at 0.
				if (PlayerPrefs.GetInt ("cash") < 100) {
						score = 0;
						PlayerPrefs.Save ();
				} else {
						// The default argument only matters when the key is absent, which cannot
						// happen here because the value was already read as at least 100.
						score = PlayerPrefs.GetInt ("cash", score);
				}
				PlayerPrefs.Save ();
		}

		private void Update ()
		{
				// The flag is cleared right after scheduling, so each raise adds only one delayed
				// scorein call. Invoke runs on scaled time, so pausing also holds back the award.
				if (ZoombieAI.scorebool) {
						Invoke ("scorein", 1.5f);
						ZoombieAI.scorebool = false;
				}

				if (resumeClick) {
						isPause = false;
						Time.timeScale = 1;
						resumeClick = false;
				}

				// isPause flips even during game over or mission complete; in that case neither
				// branch below runs, so only the flag changes.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						print ("here showzoom" + showzoom);
						isPause = !isPause;
			
						// The joystick and look limit are touched only outside dual mode. The ad
						// request is raised and served on the spot, so OnGUI does not show it a
						// second time.
						if (isPause && !GameOver && !missioncomplete) {
								Time.timeScale = 0;
								AudioListener.volume = 0;
				
								showhezap = true;
				
								if (PlayerPrefs.GetString ("DualMode") == "False") {
										Joystick.SetActive (false);
										rotationlimit.paused = true;
								}
								crossaim.SetActive (false);
								if (showhezap) {
				
										manager.ShowLeadboltInterstitial ();
										showhezap = false;
								}
						} else if (!GameOver && !missioncomplete) {
								Time.timeScale = 1;
								manager.HideLeadboltInterstitial ();
								if (PlayerPrefs.GetString ("DualMode") == "False") {
										Joystick.SetActive (true);
										rotationlimit.paused = false;
								}
								crossaim.SetActive (true);
								if (PlayerPrefs.GetString ("SoundOn") == "True" || PlayerPrefs.GetString ("MusicOn") == "True") {
										AudioListener.volume = 1;
						
								}
								if (PlayerPrefs.GetString ("SoundOn") == "False" && PlayerPrefs.GetString ("MusicOn") == "False") {
										AudioListener.volume = 0;
								}
						}
				}
		}

		private void OnGUI ()
		{

				// checkbool is set by the drawing code below, so a change in HUD visibility takes
				// effect on the next OnGUI call. OnGUI runs several times per frame, so these
				// assignments repeat for each event.
				if (checkbool) //when game is running
				{
						showzoom = true;
						scorebool = true;
						WeaponBehavior.showfire = true;
						PlayerWeapons.showweaponswitch = true;
						FPSPlayer.showhealthbool = true;
						Joystick.SetActive (true);
				}
		if (!checkbool) //when game is not running
				{
						scorebool = false;
						showzoom = false;
						WeaponBehavior.showfire = false;
						PlayerWeapons.showweaponswitch = false;
						FPSPlayer.showhealthbool = false;
						Joystick.SetActive (false);
				}
				// Applied after the checkbool blocks so it overrides them; clearing checkpause
				// also hides the pause button and zombie counter.
				if (gameoverbool==true) {

						checkpause = false;
						scorebool = false;
						showzoom = false;
						WeaponBehavior.showfire = false;
						PlayerWeapons.showweaponswitch = false;
						FPSPlayer.showhealthbool = false;
						Joystick.SetActive (false);

						}

				// Hover is tested against the small rect only, so the enlarged rect cannot keep
				// itself active at the edges. Event mouse positions use GUI coordinates with the
				// origin at the top left.
				pauserect = smallpauseRect;
				if (smallpauseRect.Contains (Event.current.mousePosition)) {
						pauserect = bigpauseRect;
				}
				restartRect = smallrestartRect;
				if (smallrestartRect.Contains (Event.current.mousePosition)) {
						restartRect = bigrestartRect;
				}

				resumeRect = smallresumeRect;
				if (smallresumeRect.Contains (Event.current.mousePosition)) {
						resumeRect = bigresumeRect;
				}
		
				menuRect = smallmenuRect;
				if (smallmenuRect.Contains (Event.current.mousePosition)) {
						menuRect = bigmenuRect;
				}
				gameOverMenuRect = smallgameovermenurect;
				if (smallgameovermenurect.Contains (Event.current.mousePosition)) {
						gameOverMenuRect = biggameovermenurect;
				}

				gameOverRestartRect = smallgameoverrestartrect;
				if (smallgameoverrestartrect.Contains (Event.current.mousePosition)) {
						gameOverRestartRect = biggameoverrestartrect;
				}
		
				homerect = smallhomerect;
				if (smallhomerect.Contains(Event.current.mousePosition))
				{
						homerect = bighomerect;
				}
		
				if (!isPause && !GameOver&&!missioncomplete) {
						checkbool = true;
						if (checkpause) {
								// Unlike Escape, this path disables the joystick and look limit
								// regardless of DualMode.
								if (GUI.Button (pauserect, "", myskin.customStyles [6])) {
										isPause = true;
										showhezap = true;
										Time.timeScale = 0;
										AudioListener.volume = 0;
										Joystick.SetActive (false);
										crossaim.SetActive (false);
										rotationlimit.paused = true;
								}
				GUI.DrawTexture(new Rect( Screen.width*0.02f,Screen.height*0.01f,Screen.width*0.18f,Screen.width*0.18f*94/304),zombiestex);
				GUI.Label(new Rect(Screen.width*0.08f,Screen.height*0.05f,Screen.width*0.16f,Screen.width*0.16f),""+zombieno,myskin.customStyles[22]);
						}
			
				}
				if (showzoom)
				{
					// The button's return value is ignored; it only draws the zoom control, and
					// input comes from the raw touches below.
					GUI.Button(zoomRect,"",myskin.customStyles[27]);
			
						foreach(Touch touch in Input.touches)
						{
						Vector2 p = touch.position;
						// Touch positions have a bottom-left origin; flipping y puts them in the
						// same space as zoomRect.
						p.y = Screen.height-p.y;
				
		
						// A touch beginning inside the button turns zoom on and records which
						// finger did it; when that finger lifts, wherever it is, zoom turns off.
						if (zoomRect.Contains(p) && touch.phase == TouchPhase.Began)
						{
							zoomFingerId = touch.fingerId;
							FPSPlayer.zoom=true;
						}
						else if ((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && touch.fingerId == zoomFingerId)
						{
							FPSPlayer.zoom=false;
						}
						
					}
				}
		
				if (scorebool) {
				GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.13f, Screen.width * 0.18f, Screen.width * 0.18f * 94 / 304), zombiesscore);

				GUI.Label (new Rect (Screen.width * 0.06f, Screen.height * 0.17f, Screen.width * 0.16f, Screen.width * 0.16f), "" + score, myskin.customStyles [23]);
						}
				// Serves an ad requested by the pause button on the same OnGUI call, then clears
				// the request.
				if (showhezap) {
				
						manager.ShowLeadboltInterstitial ();
						showhezap = false;
				}
				if (isPause && !GameOver && !missioncomplete) {
						checkbool = false;
						// Centres a panel 60% of the screen wide; on 1280x720 it is 768x494.4 at
						// (256, 112.8).
						GUI.DrawTexture (new Rect ((Screen.width - Screen.width * 0.6f) / 2, (Screen.height - Screen.width * 0.6f * 515 / 800) / 2, Screen.width * 0.6f, Screen.width * 0.6f * 515 / 800), bg);
			
						// Resuming restores audio as in Start, then sets resumeClick so the next
						// Update restarts time and clears isPause.
						if (GUI.Button (resumeRect, "", myskin.customStyles [5])) {
								if (PlayerPrefs.GetString ("MusicOn") == "True" && PlayerPrefs.GetString ("SoundOn") == "True") {
						
										audio.Play ();
										AudioListener.volume = 1;
								}
								if (PlayerPrefs.GetString ("MusicOn") == "False" && PlayerPrefs.GetString ("SoundOn") == "True") {
						
						
										audio.Stop ();
										AudioListener.volume = 1;
								}
								if (PlayerPrefs.GetString ("MusicOn") == "True" && PlayerPrefs.GetString ("SoundOn") == "False") {
										audio.Play ();
										AudioListener.volume = 1;
								}
								if (PlayerPrefs.GetString ("MusicOn") == "False" && PlayerPrefs.GetString ("SoundOn") == "False") {
										AudioListener.volume = 0;
								}
				
								resumefunx ();
								resumeClick = true;
				
								Joystick.SetActive (true);
								rotationlimit.paused = false;
								crossaim.SetActive (true);
								if (PlayerPrefs.GetString ("SoundOn") == "True") {
										AudioListener.volume = 1;
						
								}
								manager.HideLeadboltInterstitial ();
						}
			
						if (GUI.Button (menuRect, "", myskin.customStyles [4])) {
								manager.HideLeadboltInterstitial ();
								// Time is restarted before loading, since timeScale would
								// otherwise carry the pause into the menu scene.
								Time.timeScale = 1;
				
				
								Application.LoadLevel ("MainMenue");
				
						}
						if (GUI.Button (restartRect, "", myskin.customStyles [3])) {
								Time.timeScale = 1;
				
								manager.HideLeadboltInterstitial ();
								// Score is stored as cash so that Start can restore it after the
								// reload, but only if it is at least 100.
								PlayerPrefs.SetInt ("cash", score);
								Application.LoadLevel (Application.loadedLevel);

						}
			

				}


		}

		/// <summary>
		/// Awards 100 for a body hit and 200 for a head hit; if both flags are set when it runs,
		/// one call adds 300.
		/// </summary>
		void scorein ()
		{
				print ("in score");
				if (ZoombieAI.bodyscorebool) {

						score += 100;
						print ("score is" + score);
						ZoombieAI.bodyscorebool = false;
				}
				
				if (ZoombieAI.headscorebool) {
						score += 200;
						print ("score is" + score);
						ZoombieAI.headscorebool = false;
				}

	
		
		}

		/// <summary>
		/// Restores the controls hidden by pausing but leaves time frozen; Update restarts it
		/// through resumeClick.
		/// </summary>
		private void resumefunx ()
		{
				resumeClick = true;
		
				if (PlayerPrefs.GetString ("DualMode") == "False") {
						rotationlimit.paused = false;
			
						Joystick.SetActive (true);
				}
		
				crossaim.SetActive (true);


		}

		private void StartGameAgain ()
		{

				// Reloads the current scene by name, so all state set up in Start is rebuilt.
				Application.LoadLevel (Application.loadedLevelName);
		}
}
