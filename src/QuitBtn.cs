/*
 * Polls the Escape key, which is also the Android back button in Unity, once per frame. Outside
 * the MainMenu scene it loads MainMenu after 0.7 seconds; in MainMenu it quits the application.
 */
using UnityEngine;

public class QuitBtn : MonoBehaviour 
{

    private void ExitGame()
    {
        Application.Quit();
    }


    private void MainMenuLoadLvl()
    {
        Application.LoadLevel("MainMenu");
    }




    private void GoToMainMenu()
    {
	    Invoke("MainMenuLoadLvl", 0.7f);
    }



    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(Application.loadedLevelName != "MainMenu")
            {
                GoToMainMenu();
            }
            else if(Application.loadedLevelName == "MainMenu")
            {
                ExitGame();
            }

           
        }
    }


}
