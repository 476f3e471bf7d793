/*
 * Draws one restart button near the top centre, sized from screen width, that reloads the
 * currently loaded scene when clicked.
 */
using UnityEngine;

public class simpleGui : MonoBehaviour {

	public GUISkin GUISkin;
	Rect restartRect;

	void Start () {
		restartRect = new Rect(Screen.width *0.45f, Screen.height *0.05f, Screen.width *0.135f, Screen.width *0.135f*151/170);
	}
	
	void Update () {
		
	}
	
	void OnGUI(){
		if (GUI.Button(restartRect,"",GUISkin.customStyles[2])){
				Application.LoadLevel(Application.loadedLevelName);
		}					
	}
}
