/*
 * Shares sound button, icon and pause screen references that SoundBtnScript reads once
 * isInitFinish is set.
 */
using UnityEngine;

public class GUIController : MonoBehaviour {

	public GameObject soundButton;
	public GameObject blackPauseScreen;
	public GameObject soundOnIcon;
	public GameObject soundOffIcon;
	
	public bool isInitFinish=true;
}
