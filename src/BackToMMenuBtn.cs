/*
 * Button handler that hides the bottom ad banner, then loads the MainMenu scene.
 */
using UnityEngine;

public class BackToMMenuBtn : MonoBehaviour {
	
	AdMobBotBanner banner;
	
	void Start() {
		
		banner = GameObject.Find("my_AdMobController").GetComponent<AdMobBotBanner>();
	}
	
	public void GoToMainMenu()
	{
		
		banner.HideBanner();
		Application.LoadLevel("MainMenu");
	}
}
