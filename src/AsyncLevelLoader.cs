/*
 * Loads the MainMenu scene in the background but holds back its activation until the load is ready
 * and a random minimum of 3.5 to 4.5 seconds has passed. On destruction it tells the persistent
 * MainMenuBtnsController that this first load is done.
 */
using UnityEngine;
using System.Collections;

public class AsyncLevelLoader : MonoBehaviour {
	
	private AsyncOperation asyncOperation = null;
	
	private bool doneLoadingScene=false;
	
	private float getLoadingTime;
	private float startLvlTime;
	
	public MainMenuBtnsController mainMenuBtnsController;
	
	void Awake() {
		
		startLvlTime=Time.time;
		getLoadingTime=startLvlTime+Random.Range(3.5f, 4.5f);
		print("getLoadingTime = " + getLoadingTime);
	}
	
	IEnumerator Start () {
		asyncOperation = Application.LoadLevelAsync("MainMenu");
		asyncOperation.allowSceneActivation=false;
		yield return asyncOperation;
		Debug.Log("Loading complete");
		
	}
	
	void AllowTargetLvlActivation() {
		if(Time.time>getLoadingTime && doneLoadingScene==true) {
			asyncOperation.allowSceneActivation=true;
		}
	}

	void Update () {
		if(asyncOperation!=null && doneLoadingScene==false) {
			Debug.Log("Scene Load Progress: " + asyncOperation.progress);
			
			// While activation is held back, progress stops at 0.9, so the check uses a value just
			// under that to detect a finished load.
			if(asyncOperation.progress>0.89f) {
				doneLoadingScene=true;
				Debug.Log("SCENE DONE LOADING!");
			}
		}
		
		AllowTargetLvlActivation();
		
	}
	
	void OnDestroy() {
		mainMenuBtnsController.isFirstLoadingComplete=true;
	}
}
