/*
 * Toggles pause: it shows the ad banner, stores isPauseOn as 1 and freezes time in TargetsCrusher,
 * or it does the reverse and restores a time scale of 2.4.
 */
using UnityEngine;

public class PauseBtnScript : MonoBehaviour {

	[HideInInspector]
	public bool isPauseOn;
	
	AdMobBotBanner banner;
	
	void Start() {
		
		// Start clears the stored flag, so each scene begins unpaused.
		PlayerPrefs.SetInt("isPauseOn", 0);
		
		banner = GameObject.Find("my_AdMobController").GetComponent<AdMobBotBanner>();
	}
	
	public void SetPauseMode() {
		isPauseOn=!isPauseOn;
		
		if(isPauseOn) {
			
			banner.ShowBanner();
			PlayerPrefs.SetInt("isPauseOn", 1);
			if(Application.loadedLevelName == "TargetsCrusher") {
				Time.timeScale=0f;
			}
		}
		else {
			banner.HideBanner();
			PlayerPrefs.SetInt("isPauseOn", 0);
			if(Application.loadedLevelName == "TargetsCrusher") {
					Time.timeScale=2.4f;
			}
		}	
	}
}
