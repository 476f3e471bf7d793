/*
 * Draws the start menu with immediate-mode GUI and keeps the music and sound settings in
 * PlayerPrefs as the strings "True" and "False". Start lays out every button as a small rect and a
 * slightly larger hover rect, both scaled from the screen size, and OnGUI swaps in the larger rect
 * while the pointer is inside the small one. Escape closes the help screen or background view, or
 * otherwise toggles a quit dialog that freezes Time.timeScale. The Play button starts an
 * asynchronous load of the game scene, sets the static isPlay flag that hides the menu, and OnGUI
 * draws a progress bar from that load.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	
	Rect backRect1;
	public Rect smallplayRect; 
	public Rect bigplayRect;
	Rect smallhelpRect;
	Rect bighelpRect;
	Rect smallmoregameRect;
	Rect bigmoregameRect;
	Rect smallshareRect;
	Rect bigshareRect;
	Rect smallsoundonRect;
	Rect bigsoundonRect;
	Rect smallsoundoffRect;
	Rect bigsoundoffRect;
	Rect smallbackRect;
	Rect bigbackRect; 
	Rect smallyesRect;	 
	Rect bigyesRect; 
	Rect smallnoRect;  
	Rect bignoRect; 
	Rect yesRect; 
	Rect noRect; 
	
	Rect smallmusicon;
	Rect bigmusicon;
	Rect smallmusicoff;
	Rect bigmusicoff;
	
	Rect musiconRect;
	Rect musicoffRect;
	
	private bool showtitle=true;
	
	public bool isBgshow;

	public Texture texTitle;
	public Texture DialogueQuit;
	
	public GUISkin mySkin;
	
	private string levelName="badter";
	
	/// <summary>
	/// Static, so it outlives this component. Start sets it back to false, and once it is true
	/// OnGUI hides every menu button.
	/// </summary>
	public static bool isPlay;

	private bool isQuit;
	
	private bool help_window;
	
	public Texture helpScreen;
	public Texture quit;
	
	public GameObject AudioListenerObj;

	public GameObject MenuAudio;
	public static bool showtex=false;	
	/// <summary>
	/// Counts down in Update. Together with reset and reset1 it flips istry, which picks the rect
	/// the Play button is drawn in.
	/// </summary>
	private float myTimer;

	private bool istry;	
	private bool showTex;	
	
	public AnimationClip anim;
			
	//textures for progress bar
			
	public Texture2D emptyProgressBar; 
	public Texture2D fullProgressBar; 			
	
	/// <summary>
	/// Set when Play starts the load. While it is non-null, OnGUI draws the progress bar, and the
	/// filled width follows async.progress from 0 to 1.
	/// </summary>
	private AsyncOperation async = null;
	
	private bool loadingbar;

	Rect playrect;
	
	public Texture2D loadingtext;

	
	// Use this for initialization
	void Start () {
		
		loadingbar=false;
		
		// -1 is SleepTimeout.NeverSleep, which keeps the screen on while the menu is open.
		Screen.sleepTimeout=-1;
		
		// Full-screen square used for the help screen's back button. Its height is also the screen
		// width.
		backRect1 = new Rect(Screen.width *0f,Screen.height *0f,(float)Screen.width,(float)Screen.width);
		
		// Heights come from the width to keep a 160:400 shape: on a 1000-pixel-wide screen this
		// rect is 240 by 96. Each big variant starts 0.005 of the screen further up and left and
		// is wider, so it grows around nearly the same corner.
		smallplayRect = new Rect(Screen.width *0.71f,Screen.height *0.71f,Screen.width *0.24f,Screen.width *0.24f*160/400);
		bigplayRect = new Rect(Screen.width *0.705f,Screen.height *0.705f,Screen.width *0.26f,Screen.width *0.26f*160/400);
		
		smallmoregameRect = new Rect(Screen.width *0.03f,Screen.height *0.32f,Screen.width *0.22f,Screen.width *0.22f*160/400);
		bigmoregameRect = new Rect(Screen.width *0.025f,Screen.height *0.315f,Screen.width *0.24f,Screen.width *0.24f*160/400);
		
		smallshareRect = new Rect(Screen.width *0.03f,Screen.height *0.45f,Screen.width *0.22f,Screen.width *0.22f*160/400);
		bigshareRect = new Rect(Screen.width *0.025f,Screen.height *0.445f,Screen.width *0.24f,Screen.width *0.24f*160/400);	
		
		smallsoundonRect = new Rect(Screen.width *0.13f,Screen.height *0.7f,Screen.width *0.1f,Screen.width *0.1f*152/152);
		bigsoundonRect = new Rect(Screen.width *0.125f,Screen.height *0.695f,Screen.width *0.12f,Screen.width *0.12f*152/152);
		
		smallsoundoffRect = new Rect(Screen.width *0.13f,Screen.height *0.7f,Screen.width *0.1f,Screen.width *0.1f*152/152);
		bigsoundoffRect = new Rect(Screen.width *0.125f,Screen.height *0.695f,Screen.width *0.12f,Screen.width *0.12f*152/152);
		
		smallmusicon = new Rect(Screen.width *0.03f,Screen.height *0.7f,Screen.width *0.1f,Screen.width *0.1f*152/152);
		bigmusicon = new Rect(Screen.width *0.025f,Screen.height *0.695f,Screen.width *0.12f,Screen.width *0.12f*152/152);
		
		smallmusicoff =new Rect(Screen.width *0.03f,Screen.height *0.7f,Screen.width *0.1f,Screen.width *0.1f*152/152);
		bigmusicoff = new Rect(Screen.width *0.025f,Screen.height *0.695f,Screen.width *0.12f,Screen.width *0.12f*152/152); 
		
		smallhelpRect = new Rect(Screen.width *0.03f,Screen.height *0.58f,Screen.width *0.22f,Screen.width *0.22f*160/400);
		bighelpRect = new Rect(Screen.width *0.025f,Screen.height *0.575f,Screen.width *0.24f,Screen.width *0.24f*160/400);
		
		// Yes and no sit side by side below the vertical centre of a dialog 0.35 of the screen
		// width wide. Their big versions move up and left by 0.01 of the screen, so hovering
		// enlarges them roughly in place.
		smallyesRect = new Rect(Screen.width *0.21f+Screen.width *0.11f, (Screen.height-Screen.width *0.35f*160/400)/2+Screen.height *0.1f, Screen.width *0.2f, Screen.width *0.2f*160/400);
		bigyesRect = new Rect(Screen.width *0.21f-Screen.width *0.01f+Screen.width *0.11f,( Screen.height - Screen.width *0.35f*160/400)/2-Screen.height *0.01f+Screen.height *0.1f, Screen.width *0.22f, Screen.width *0.22f*160/400);
		smallnoRect = new Rect(Screen.width *0.61f-Screen.width *0.1f,(Screen.height-Screen.width *0.35f*160/400)/2+Screen.height *0.1f, Screen.width *0.2f, Screen.width *0.2f*160/400);
		bignoRect = new Rect(Screen.width *0.61f-Screen.width *0.01f-Screen.width *0.1f,(Screen.height-Screen.width *0.35f*160/400)/2-Screen.height *0.01f+Screen.height *0.1f, Screen.width *0.22f, Screen.width *0.22f*160/400);
		// Restores normal time in case the scene is entered while the quit dialog had frozen it at
		// zero.
		Time.timeScale=1.0f;
				
		isQuit=false;
		help_window=false;
		 istry=false;
		 showTex=false;
		  myTimer = 2;		

		// Only an exact "False" stays off. A missing key reads as an empty string and becomes
		// "True", so a first launch starts with sound and music on.
		if(PlayerPrefs.GetString("SoundOn") == "False"){				
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}else{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetString("MusicOn") == "False"){
			
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}else{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetString("MusicOn")=="True"){		
			audio.Play();			
		}
		if(PlayerPrefs.GetString("MusicOn")=="False"){
			audio.Stop();
		}

	isPlay=false;
	showtex=false;
	isBgshow=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( loadingbar == true )
		{
			print("i m in");
			LoadALevel (levelName);
		}
		
		// The music setting drives the global listener volume every frame, so turning music off
		// also mutes every other audio source.
		if(PlayerPrefs.GetString("MusicOn")=="True"){
			AudioListener.volume=1;
		}
		
		if(PlayerPrefs.GetString("MusicOn")=="False"){
			AudioListener.volume =0;		
		}
		
		// Escape backs out one layer at a time: the help screen first, then the background view.
		// Only from the plain menu does it open or close the quit dialog.
		if(Input.GetKeyDown(KeyCode.Escape)){	
				
			if(help_window)
			{
				help_window=false;
			}
			else if (isBgshow)
			{
				isBgshow=false;
			}
			else
			{
			
				showtitle=true;
				
				Time.timeScale=1.0f;
				isQuit=!isQuit;
			}		
						
		}
		     // Once the timer falls below 1.5, reset1 is scheduled on every frame until a reset
		     // call puts the timer back to 2. As a result istry alternates between false and true
		     // over roughly half-second spans.
		     myTimer  -= Time.deltaTime;
     		if(myTimer<1.5f)
     		{
	         	Invoke ("reset1",0); 
         	}	
	}
	
	/// <summary>
	/// Ends one cycle by setting istry and restarting the countdown from 2.
	/// </summary>
	void reset()
	{    
	       istry=true;
           myTimer=2;
	}
	
	/// <summary>
	/// Starts the other half of the cycle; istry stays false for at least 0.5 seconds before reset
	/// runs.
	/// </summary>
	void reset1()
	{
	   istry=false;
       Invoke("reset",0.5f);
	}
	
	void OnGUI(){
		
		GUI.skin=mySkin;

		// Each button is drawn with its big rect while the pointer is over the small one, which
		// gives a hover zoom. The hover test itself always uses the small rect.
		playrect =smallplayRect;
		
		if(smallplayRect.Contains(Event.current.mousePosition)){playrect =bigplayRect;}
		
		Rect helpRect = smallhelpRect;
		
		if(smallhelpRect.Contains(Event.current.mousePosition)){helpRect =bighelpRect;}
		
		Rect moregameRect =smallmoregameRect;
		
		if(smallmoregameRect.Contains(Event.current.mousePosition)){moregameRect=bigmoregameRect;}
		
		Rect shareRect =smallshareRect;
		
		if(smallshareRect.Contains(Event.current.mousePosition)){shareRect =bigshareRect;}				
		
		Rect soundonRect =smallsoundonRect;
		
		if(smallsoundonRect.Contains(Event.current.mousePosition)){soundonRect=bigsoundonRect;}
		
		Rect soundoffRect =smallsoundoffRect;
		
		if(smallsoundoffRect.Contains(Event.current.mousePosition)){soundoffRect=bigsoundoffRect;}
		
		Rect musiconRect =smallmusicon;
		
		if(smallmusicon.Contains(Event.current.mousePosition)){musiconRect=bigmusicon;}
		
		Rect musicoffRect=smallmusicoff;
		
		if(smallmusicoff.Contains(Event.current.mousePosition)){musicoffRect=bigmusicoff;}
		
		Rect backRect=smallbackRect;
		
		if ( smallbackRect.Contains(Event.current.mousePosition)){ backRect = bigbackRect;}
		
		yesRect=smallyesRect;
		
		if ( smallyesRect.Contains(Event.current.mousePosition)){ yesRect = bigyesRect;}
		
		noRect=smallnoRect;
		
		if ( smallnoRect.Contains(Event.current.mousePosition)){ noRect = bignoRect;}
	
		
		if (async != null) 
		{
            GUI.DrawTexture ( new Rect(Screen.width - Screen.width *0.65f, Screen.height *0.9f,Screen.width *0.15f, Screen.width *0.15f*75/372), loadingtext);
					
            GUI.DrawTexture (new Rect(Screen.width - Screen.width *0.45f, Screen.height *0.9f, Screen.width *0.25f, Screen.width*0.25f*72/853), emptyProgressBar ); 
		
            // The filled width is the empty bar's width scaled by progress: at 0.5 on a
            // 1000-pixel-wide screen it is 125 pixels.
            GUI.DrawTexture (new Rect(Screen.width - Screen.width *0.445f, Screen.height *0.905f, Screen.width *0.25f * async.progress, Screen.width *0.24f*51/828), fullProgressBar ); 
		}
		
		if(showtitle)
		{
		
		    GUI.DrawTexture(new Rect(Screen.width *0.5f, Screen.height *0.09f, Screen.width *0.38f, Screen.width *0.38f*351/411), texTitle);
		}
		
		if(isQuit)
		{
			
			// While the dialog is open it hides the title and freezes game time. No restores both,
			// and Yes quits the application.
			GUI.DrawTexture(new Rect((Screen.width -Screen.width *0.52f)/2, (Screen.height - Screen.width *0.52f*530/728)/2, Screen.width *0.52f, Screen.width *0.52f*530/940), DialogueQuit);
			showtitle=false;
			
			Time.timeScale=0.0f;

			if (GUI.Button(yesRect,"",mySkin.customStyles[17]))
			{
				Application.Quit();
			}
			
			if (GUI.Button(noRect,"",mySkin.customStyles[18]))
			{
				isQuit=false;
				showtitle=true;

				Time.timeScale=1.0f;
			}
				
		}
		else
		{
			// The menu buttons show only before Play is pressed and while no background view is
			// up. The help screen replaces them.
			if( (!isPlay)&&(!isBgshow) )
			{			
				if(!help_window)
				{
					// While istry is true, Play uses the hover-dependent rect; otherwise it always
					// uses the big one, so the button pulses with the timer.
					if(istry)
					{
						if(GUI.Button(playrect,"",mySkin.customStyles[7])){
							
							// Also sets loadingbar, which Update checks on every frame.
							loadingbar=true;		
							
							async = Application.LoadLevelAsync(levelName);
							
							isPlay=true;
						}
				    }
					else if(!istry)
					{
						if(GUI.Button(bigplayRect,"",mySkin.customStyles[7])){
							
							loadingbar=true;
							
							async = Application.LoadLevelAsync(levelName);
							
							isPlay=true;
						}
					}
					
					// Sound and music each show one toggle, styled for the current state, and a
					// click flips the stored string. The music toggle also starts or stops this
					// object's audio source at once.
					if(PlayerPrefs.GetString("SoundOn")=="True")
					{
						
						if (GUI.Button(soundonRect,"",mySkin.customStyles[8]))
						{
							PlayerPrefs.SetString("SoundOn", "False");
							PlayerPrefs.Save();
						}
						
					}
					else
					{
						if (GUI.Button(soundoffRect,"",mySkin.customStyles[9]))
						{                         
							PlayerPrefs.SetString("SoundOn", "True");
							PlayerPrefs.Save();
						}
					}
						
					if(PlayerPrefs.GetString("MusicOn")=="True"){ 
						 if (GUI.Button(musiconRect,"",mySkin.customStyles[10])){
							 audio.Stop();
							 PlayerPrefs.SetString("MusicOn", "False");
							 PlayerPrefs.Save();			
						}							
					}else{				
						if (GUI.Button(musicoffRect,"",mySkin.customStyles[11])){
							audio.Play();							
							PlayerPrefs.SetString("MusicOn", "True");						
							PlayerPrefs.Save();					
						}						
					}
					
						
						
					// Opens an external store page.
					if (GUI.Button(moregameRect,"",mySkin.customStyles[13])){
								
						Application.OpenURL("https://play.google.com/store/apps/developer?id=examplestudio");
					}
					
					// Shares the game's store link through SocialNetworks.
					if (GUI.Button(shareRect,"",mySkin.customStyles[12])){		
				
						SocialNetworks.ShareURL("Front Line Dubai Zombies","https://play.google.com/store/apps/details?id=com.example.frontline.zombies");
						
				}
					
					if(GUI.Button (helpRect,"",mySkin.customStyles[15]))
					{
						help_window = true;
					}
					
				}
				
				// Help covers the whole screen, and its back button is the full-screen backRect1.
				if(help_window){
					GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), helpScreen);
					if (GUI.Button(new Rect(backRect1),"",mySkin.customStyles[30])){
								print("i m in help"); 
								help_window= false;
					}	
				}
				
					
			}
			// Hides the title once loading has started.
			if(isPlay==true)
			{
			 showtitle=false;
			}
		}
	
	}	
	
	
	/// <summary>
	/// Starts an asynchronous load of the named scene, stores the operation in async and yields
	/// until it finishes.
	/// </summary>
	IEnumerator LoadALevel (string levelName) 
	{
		
		async = Application.LoadLevelAsync(levelName);
		
        yield return async; 
		
	}		
	
	/// <summary>
	/// Loads the game scene synchronously.
	/// </summary>
	void LoadLevel()
	{
		Application.LoadLevel("badter");
	}
	
	
	/// <summary>
	/// Shows the large native activity spinner on handheld devices.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	
}
