using UnityEngine;

/// <summary>
/// Sits on the "GUIController" object and holds the difficulty panel that MainMenuButtons opens and
/// closes through its UIPlayTween.
/// </summary>
public class MainMenuController : MonoBehaviour {

	public GameObject difficultyMenuPanel;

	void Awake () {
		// A game leaves the clock paused (0) or fast (2.4, 1.7); the menu runs at its own speed.
		Time.timeScale = 1;
	}
}
