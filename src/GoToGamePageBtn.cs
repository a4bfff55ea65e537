/*
 * Opens the game's store listing through Application.OpenURL when GoToGamePage is called.
 */
using UnityEngine;

public class GoToGamePageBtn : MonoBehaviour {



	public void GoToGamePage()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.smashthetargethitgame");
    }
}
