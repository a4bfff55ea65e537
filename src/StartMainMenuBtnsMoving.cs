/*
 * Starts the four main menu button slide tweens 0.2 seconds after the persistent controller
 * reports that the first scene load is complete.
 */
using UnityEngine;

public class StartMainMenuBtnsMoving : MonoBehaviour {

	public TweenPosition tpTinShot2Btn;
	public TweenPosition tpTinShotMiniBtn;
	public TweenPosition tpTargetSmasherBtn;
	public TweenPosition tpHighScoreBtn;
	private MainMenuBtnsController mainMenuBtnsController;
	
	private bool startBtnsMoving=true;
	
	void Start () {
		mainMenuBtnsController = GameObject.Find("MainMenuBtnsCtrl").GetComponent<MainMenuBtnsController>();
	}
	
	void FixedUpdate() {
		
		if(mainMenuBtnsController.isFirstLoadingComplete==true && startBtnsMoving==true)
		{
			Invoke("SetTweenPosToTrue",0.2f);
			// Clearing the flag in the same step keeps FixedUpdate from scheduling the tweens
			// again.
			startBtnsMoving=false;
		}
	}
	
	void SetTweenPosToTrue() {
		tpTinShot2Btn.enabled=true;
		tpTinShotMiniBtn.enabled=true;
		tpTargetSmasherBtn.enabled=true;
		tpHighScoreBtn.enabled=true;
	}
}
