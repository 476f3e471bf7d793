using UnityEngine;

public class Score : MonoBehaviour {

	//this is att for zomber image
	public Texture zombiesscore;
	//this is our myskin used for font style
	public GUISkin myskin;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		//DEvelop Texture for Zoombie Male is Left diuplayed
		GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.11f, Screen.width * 0.14f,
		                           Screen.width * 0.16f * 61f / 252f), zombiesscore);
		//Dispaly Label of number of Zoombie are Dead in Right
		GUI.Label (new Rect (Screen.width * 0.09f, Screen.height * 0.13f, Screen.width * 0.14f, Screen.width * 0.14f),
		           "" + GameManager.score, myskin.customStyles [23]);
	}
}
