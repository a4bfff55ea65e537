/*
 * Sound toggle that takes its button and icons from the scene's GUIController. Start only finds
 * the controller, and Update calls Init every frame. Once GUIController.isInitFinish is true, Init
 * copies the references, restores SoundOn (on by default), shows the matching icon and sets the
 * listener volume, all once. SoundBtn flips and saves the state.
 */
using UnityEngine;

public class SoundBtnScript : MonoBehaviour
 {
	private bool soundOn;
	
	private GameObject soundButton;
	
	private GameObject soundOnIcon;
	private GameObject soundOffIcon;
	
	private GUIController guiController;
	/// <summary>
	/// Local guard so Init does its work once; it is separate from GUIController's field of the
	/// same name.
	/// </summary>
	private bool isInitFinish=false;

	public void SoundBtn()
	{
		soundOn=!soundOn;
		if(soundOn)
		{
			PlayerPrefs.SetInt("SoundOn", 1);
			NGUITools.SetActive(soundOnIcon, true);
			NGUITools.SetActive(soundOffIcon, false);
			AudioListener.volume = 1f;
			
		}
		else
		{
			PlayerPrefs.SetInt("SoundOn", 0);
			NGUITools.SetActive(soundOnIcon, false);
			NGUITools.SetActive(soundOffIcon, true);
			AudioListener.volume = 0f;
		}
	}
	
	void Start () 
	{ 
		guiController = GameObject.Find("GUIController").GetComponent<GUIController>();
	}	
	
	void Init() {
		if(!isInitFinish) {
			if(guiController.isInitFinish) {
				soundButton = guiController.soundButton;
				soundOnIcon = guiController.soundOnIcon;
				soundOffIcon = guiController.soundOffIcon;
				
				NGUITools.SetActive(soundOffIcon, false);
		
				if(PlayerPrefs.HasKey("SoundOn")) {
					if(PlayerPrefs.GetInt("SoundOn")==1) {
						soundOn=true;
					}
					else if(PlayerPrefs.GetInt("SoundOn")==0) {
						soundOn=false;
					}
				}
				else {
					soundOn=true;
				}
		
				if(soundOn) {
					NGUITools.SetActive(soundOnIcon, true);
					NGUITools.SetActive(soundOffIcon, false);
					AudioListener.volume = 1f;
				}
				else {
					NGUITools.SetActive(soundOnIcon, false);
					NGUITools.SetActive(soundOffIcon, true);
					AudioListener.volume = 0f;
				}
				isInitFinish=true;
			}
		}
	}
	
	void Update() {
		
		Init();
	}
}
