/*
 * Sets the StartReloadLvl flag on load and on press; a press also zeroes CurrentScore and reloads
 * TargetsCrusher when it is the active scene.
 */
using UnityEngine;

public class ReloadBtnScript : MonoBehaviour {
	
	void Awake() {
		PlayerPrefs.SetInt("StartReloadLvl",1);
	}
	
	public void ReloadBtn() {
		PlayerPrefs.SetInt("StartReloadLvl",1);
		PlayerPrefs.SetInt("CurrentScore",0);
		
		if(Application.loadedLevelName=="TargetsCrusher") {
			Application.LoadLevel("TargetsCrusher");
		}
	}
}
