/*
 * Plays the tap sound once through the attached AudioSource when the NGUI button is clicked.
 */
using UnityEngine;

public class PlayNguiBtnSound : MonoBehaviour {

	public AudioClip tapSound;
	
	void OnClick() {
		audio.PlayOneShot(tapSound);
	}
}
