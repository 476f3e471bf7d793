using UnityEngine;
/// <summary>
/// Only the first instance shows the startup interstitial, because the static flag is cleared after
/// showing and is never set back in this class.
/// </summary>
public class PluginTest : MonoBehaviour {
	AdsManager manager = AdsManager.SharedObject();
	public static bool showleadbolt=true;
	// Use this for initialization
	void Awake(){
		manager.SetTestAdDelay(2.0F);
		
		//Disable TESTMODE before making your builds.
		manager.DisableTestMode();
		manager.DisableLogger();
				
		manager.LeadboltApiKey = "YOUR_LEADBOLT_API_KEY"; 	  	
		manager.HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";
	
		//Must be done before you call any ad methods
		manager.Initialize();
		// Time is frozen here and left frozen; the game scene's Start sets it back to 1.
		Time.timeScale = 0.0f;
	}

	void Start () {
		if (showleadbolt) {
			manager.ShowLeadboltInterstitial();
			showleadbolt=false;
		
		}
	}
	
	void OnGUI () {

	}
}
