/*
 * Hides the ad banner and reloads the TinShot2 scene 0.8 s of game time later.
 */
using UnityEngine;

public class ReloadBtnTinShot2 : MonoBehaviour {

	//Banner ctrl
	private AdMobBotBanner banner;
	
	void Start(){
		banner = GameObject.Find("my_AdMobController").GetComponent<AdMobBotBanner>();
	}
	
	public void ReloadLvl(){

		banner.HideBanner();

		Invoke("_RelLvl", 0.8f);

	}

	void _RelLvl(){
		Application.LoadLevel("TinShot2");
	}

}
