/*
 * Persists across scene loads and carries the flag AsyncLevelLoader sets when the first menu load
 * finishes.
 */
using UnityEngine;

public class MainMenuBtnsController : MonoBehaviour {
	
	[HideInInspector]
	public bool isFirstLoadingComplete=false;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
	}
}
