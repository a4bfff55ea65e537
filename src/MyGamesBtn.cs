/*
 * Opens the developer's store page 0.7 seconds after the button is pressed, through a named
 * Invoke.
 */
using UnityEngine;

public class MyGamesBtn : MonoBehaviour {


    public void MoreGamesButton()
    {
        Invoke("GoToMoreGamesPage", 0.7f);
    }



    private void GoToMoreGamesPage()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

}
