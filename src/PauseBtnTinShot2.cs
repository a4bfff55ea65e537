/*
 * Toggles pause on each call. Pausing shows the ad banner and sets the controller's pause flag,
 * and resuming hides the banner and clears the flag.
 */
using UnityEngine;

public class PauseBtnTinShot2 : MonoBehaviour {

	private bool isPauseOn;

	public GameController gameCtrl;

	//Banner ctrl
	private AdMobBotBanner banner;

	void Start(){
		banner = GameObject.Find("my_AdMobController").GetComponent<AdMobBotBanner>();
	}

	public void SetPauseMode(){
	

		isPauseOn = !isPauseOn;

		if(isPauseOn){
			banner.ShowBanner();
			gameCtrl.isItPauseOn = true;
		}
		else{
			banner.HideBanner();
			gameCtrl.isItPauseOn = false;
		}


	}
}
