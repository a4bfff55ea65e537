/*
 * Shows the stored "Multiplier" value in this object's text mesh, refreshed at most every 1.5
 * seconds, and plays a sound whenever the object is enabled.
 */
using UnityEngine;

public class ShowMultiplierClassic : MonoBehaviour {

	TextMesh textMesh;
	float nextIteration;
	float delay = 1.5f;

	
	public AudioClip sound;

	// Use this for initialization
	void Start () {
		textMesh = gameObject.GetComponent <TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {

		// nextIteration starts at 0, so the first frame updates the text at once.
		if (Time.time > nextIteration) {
			textMesh.text = PlayerPrefs.GetInt ("Multiplier").ToString ();
			nextIteration = Time.time + delay;
		}

	}

	void OnEnable(){
		print("MultiplierBlock is active");
		audio.PlayOneShot (sound);
	}

}
