using UnityEngine;

/// <summary>
/// Sits on the "GUIController" object and holds the difficulty panel that MainMenuButtons opens and
/// closes through its UIPlayTween.
/// </summary>
public class MainMenuController : MonoBehaviour {

	public GameObject difficultyMenuPanel;
}
