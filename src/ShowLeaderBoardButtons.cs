/*
 * Opens the leaderboard for the current difficulty, or first asks the player to sign in to Google
 * Play Games. Consent is kept in the PlayerPrefs flags IsYesBtnOn and IsNeverBtnOn, which are read
 * again on every button press. A stored Yes opens the board directly, a stored No brings up the
 * enable-connection prompt, and neither brings up the first log-in prompt. Answering Yes stores
 * the flag, adds one-shot listeners and starts a connection; the board opens once player_connected
 * arrives.
 */
using UnityEngine;

public class ShowLeaderBoardButtons : MonoBehaviour {

    private my_GooglePlayServices _GPServicesScr;


    private const string logInText_EN = "Log in to Google Play Games for online leaderboards and achievements?";
    private const string logInText_RU = "Войти в Google Play Games для использования доски лидеров и открытия достижений?";
    private const string logInText_UKR = "Увійти у Google Play Games для використання дошки лідерів та відкриття досягнень?";

    private const string enableConnectionText_EN = "Google Play Games connection now is disabled. Do you want to enable it?";
    private const string enableConnectionText_RU = "Google Play Games соединние сейчас не активно. Вы хотите его включить?";
    private const string enableConnectionText_UKR = "Google Play Games з'єднання наразі не активне. Бажаєте його увімкнути?";

    private string logInText;
    private string enableConnectionText;


    private bool isNeverBtnOn;
    private bool isYesBtnOn;

      
    void Start () 
    {
        // Found by object name, so the my_GPServicesController object must exist when this Start
        // runs.
        _GPServicesScr = GameObject.Find("my_GPServicesController").GetComponent<my_GooglePlayServices>();
        GetVarsFromPlayerPrefs();

        //------------------------
        if (Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            logInText = logInText_UKR;
            enableConnectionText = enableConnectionText_UKR;
        }
        //------------------------
        else if(Application.systemLanguage == SystemLanguage.Russian)
        {
            logInText = logInText_RU;
            enableConnectionText = enableConnectionText_RU;
        }
        else
        {
            logInText = logInText_EN;
            enableConnectionText = enableConnectionText_EN;
        }
    }





    public void SHOWLEADERBOARD_TARGETSMASHER()
    {
        // The flags are read again here because the dialog handler can change them in PlayerPrefs
        // between presses.
        GetVarsFromPlayerPrefs();


        // Yes is checked first, so if both flags are set the board opens without any prompt.
        if (isYesBtnOn == true)
        {
            // Any difficulty value other than 1 to 3, including a missing key read as 0, does
            // nothing.
            if (PlayerPrefs.GetInt("DifficultyLvl") == 1)
            {
                _GPServicesScr.ShowLeaderBoard_TargetSmasher_1();
            }
            //------------------------
            else if (PlayerPrefs.GetInt("DifficultyLvl") == 2)
            {
                _GPServicesScr.ShowLeaderBoard_TargetSmasher_2();
            }
            //------------------------
            else if (PlayerPrefs.GetInt("DifficultyLvl") == 3)
            {
                _GPServicesScr.ShowLeaderBoard_TargetSmasher_3();
            }
        }
        else if (isNeverBtnOn == true)
        {
            // Both prompts share one handler and differ only in their message; a later Yes sets
            // IsYesBtnOn, which then takes precedence over the stored No.
            AndroidDialog dialog = AndroidDialog.Create("Google Play Games", enableConnectionText);
            dialog.addEventListener("complete", OnConnectionDialogComplete);
        }
        else if (isYesBtnOn == false && isNeverBtnOn == false)
        {
            AndroidDialog dialog = AndroidDialog.Create("Google Play Games", logInText);
			dialog.addEventListener("complete", OnConnectionDialogComplete);
        }       
    }







    private void OnConnectionDialogComplete(CEvent e) {
	
		((AndroidDialog) e.dispatcher).removeEventListener("yes", OnConnectionDialogComplete);
		// e.data is unboxed to int and then converted to the dialog result enum.
		AndroidDialogResult result = (AndroidDialogResult)(int)e.data;
		
		switch(result) {
		
		    case AndroidDialogResult.YES:
            // Stored before connecting, so on the next launch my_GooglePlayServices.Start connects
            // without asking.
            PlayerPrefs.SetInt("IsYesBtnOn", 1);
            // The listeners are added before connect, so a player_connected event raised during
            // the connection is not missed.
            CreateGPSConnectionListener();
			GooglePlayConnection.instance.connect();
			break;
		
		    case AndroidDialogResult.NO:
            // A stored No makes later presses show the enable-connection prompt instead of the
            // log-in prompt; any other result changes nothing.
            PlayerPrefs.SetInt("IsNeverBtnOn", 1);
			break;			
		

		}
	}




    /// <summary>
    /// Each call adds a pair of listeners; each handler removes itself when it runs, so one Yes
    /// opens the leaderboard once.
    /// </summary>
    public void CreateGPSConnectionListener()
    {
        GooglePlayConnection.instance.addEventListener("player_connected", OnPlayerConnectToGPS);
        GooglePlayManager.instance.addEventListener("leaderboards_loeaded", OnLeaderBoardLoaded);
    }




    void OnLeaderBoardLoaded()
    {
        GooglePlayManager.instance.removeEventListener("leaderboards_loeaded", OnLeaderBoardLoaded);
        // Compares the local best scores with the loaded boards and pushes or saves whichever
        // score is higher.
        my_GooglePlayServices.RefreshHighScore();
    }




    void OnPlayerConnectToGPS()
    {
        // The handler removes itself first, so the board opens once per Yes even if the event
        // fires again.
        GooglePlayConnection.instance.removeEventListener("player_connected", OnPlayerConnectToGPS);
        if (PlayerPrefs.GetInt("DifficultyLvl") == 1)
        {
            _GPServicesScr.ShowLeaderBoard_TargetSmasher_1();
        }
        //------------------------
        else if (PlayerPrefs.GetInt("DifficultyLvl") == 2)
        {
            _GPServicesScr.ShowLeaderBoard_TargetSmasher_2();
        }
        //------------------------
        else if (PlayerPrefs.GetInt("DifficultyLvl") == 3)
        {
            _GPServicesScr.ShowLeaderBoard_TargetSmasher_3();
        }
    }




    private void GetVarsFromPlayerPrefs()
    {
        // A missing key and a value of 0 both mean off; a value other than 0 or 1 leaves the field
        // as it was.
        if (!PlayerPrefs.HasKey("IsNeverBtnOn") || PlayerPrefs.GetInt("IsNeverBtnOn") == 0)
        {
            isNeverBtnOn = false;
        }
        else if (PlayerPrefs.GetInt("IsNeverBtnOn") == 1)
        {
            isNeverBtnOn = true;
        }

        //---------------------

        if (!PlayerPrefs.HasKey("IsYesBtnOn") || PlayerPrefs.GetInt("IsYesBtnOn") == 0)
        {
            isYesBtnOn = false;
        }
        else if (PlayerPrefs.GetInt("IsYesBtnOn") == 1)
        {
            isYesBtnOn = true;
        }
    }




}
