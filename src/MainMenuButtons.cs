/*
 * Menu button handlers: each difficulty button stores 1, 2 or 3 under DifficultyLvl in PlayerPrefs
 * and loads TargetsCrusher, while Play and Close run the difficulty panel's UIPlayTween forward or
 * in reverse.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour {
	
	public void PlayEasyMode()
	{
		PlayerPrefs.SetInt("DifficultyLvl", 1);
		Application.LoadLevel("TargetsCrusher");
	}
	
	public void PlayMediumMode()
	{
		PlayerPrefs.SetInt("DifficultyLvl", 2);
		Application.LoadLevel("TargetsCrusher");
	}
	
	public void PlayHardMode()
	{
		PlayerPrefs.SetInt("DifficultyLvl", 3);
		Application.LoadLevel("TargetsCrusher");
	}
	
	public void PlayButton()
	{
		GameObject.Find("GUIController").GetComponent<MainMenuController>().difficultyMenuPanel.GetComponent<UIPlayTween>().Play(true);
	}
	
	public void CloseDifficultyButton()
	{
		GameObject.Find("GUIController").GetComponent<MainMenuController>().difficultyMenuPanel.GetComponent<UIPlayTween>().Play(false);
	}
}
