/*
 * On click, hides the ad banner, then after a one-second delay sets the PlayAgain flag and loads
 * MainMenu.
 */
using UnityEngine;

public class BackToMMenuBtnScript : MonoBehaviour {	

	AdMobBotBanner banner;
	
	void Start() {
		banner = GameObject.Find("my_AdMobController").GetComponent<AdMobBotBanner>();
	}

	void OnClick() {
		
		banner.HideBanner();
		Invoke("GoToMainMenu", 1f);
	}
	
	void GoToMainMenu() {
		PlayerPrefs.SetInt("PlayAgain", 1);
		Application.LoadLevel("MainMenu");
	}
}
