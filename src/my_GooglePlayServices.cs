/*
 * Long-lived controller that connects to Google Play Games when the player has agreed, loads the
 * three difficulty leaderboards and keeps them in step with the local best scores. Awake keeps the
 * object across scene loads and reads the consent flags. Start adds the connection and leaderboard
 * listeners and, when IsYesBtnOn is set, connects and requests the boards. Whenever the boards
 * arrive, RefreshHighScore compares each board's player score with its BestScoreBoardCrush key and
 * submits or saves the higher one. The show and submit methods do nothing unless the state is
 * STATE_CONNECTED.
 */
using UnityEngine;

public class my_GooglePlayServices : MonoBehaviour {


    /// <summary>
    /// The name constants are passed to submitScore, and the matching ID constants are used to look
    /// up and show the same boards.
    /// </summary>
    private const string LEADERBOARD_TARGET_CRUSHER_1 = "leaderboard_easy_mode";
    private const string LEADERBOARD_ID_TARGET_CRUSHER_1 = "YOUR_LEADERBOARD_ID_EASY";
    private bool isNeverBtnOn;
    private bool isYesBtnOn;
    /// <summary>
    /// Static, so the most recently loaded boards can be reached from any scene; they stay null
    /// until RefreshHighScore runs while connected.
    /// </summary>
    public static GPLeaderBoard gpLeaderboard_TARGET_CRUSHER_1 = null;

    //-------------------------------
    private const string LEADERBOARD_TARGET_CRUSHER_2 = "leaderboard_medium_mode";
    private  const string LEADERBOARD_ID_TARGET_CRUSHER_2 = "YOUR_LEADERBOARD_ID_MEDIUM";
    public static GPLeaderBoard gpLeaderboard_TARGET_CRUSHER_2 ;

    //-------------------------------
    private const string LEADERBOARD_TARGET_CRUSHER_3 = "leaderboard_hard_mode";
    private  const string LEADERBOARD_ID_TARGET_CRUSHER_3 = "YOUR_LEADERBOARD_ID_HARD";
    public static GPLeaderBoard gpLeaderboard_TARGET_CRUSHER_3;



    void Awake()
    {
        // Keeps this object alive across scene loads; ShowLeaderBoardButtons finds this component
        // on the object named my_GPServicesController.
        DontDestroyOnLoad(gameObject);
        // The flags are read in Awake so they are set before Start decides whether to connect.
        GetVarsFromPlayerPrefs();
    }





    void Start () 
    {
        // A player_connected event triggers a leaderboard load, so a connection made later from
        // the consent dialog also refreshes the scores.
        GooglePlayConnection.instance.addEventListener("player_connected", OnPlayerConnectToGPS_2);
        GooglePlayManager.instance.addEventListener("leaderboards_loeaded", OnLeaderBoardLoaded);
        // score_request_received goes to the same handler, so the score comparison runs again
        // after a score request result.
        GooglePlayManager.instance.addEventListener("score_request_received", OnLeaderBoardLoaded);
        
        //---------------------
        if(isYesBtnOn == true)
        {
            // The load is requested straight after connect; RefreshHighScore checks the connection
            // state itself, and OnPlayerConnectToGPS_2 loads again once the player is connected.
            GooglePlayConnection.instance.connect();
            LoadLeaderBoard();
        }        
    }






    /// <summary>
    /// A missing key and a value of 0 both mean off; a value other than 0 or 1 leaves the field as
    /// it was.
    /// </summary>
    void GetVarsFromPlayerPrefs()
    {
        if (!PlayerPrefs.HasKey("IsNeverBtnOn") || PlayerPrefs.GetInt("IsNeverBtnOn") == 0)
        {
            isNeverBtnOn = false;
        }
        else if (PlayerPrefs.GetInt("IsNeverBtnOn") == 1)
        {
            isNeverBtnOn = true;
        }

        //---------------------------
        if (!PlayerPrefs.HasKey("IsYesBtnOn") || PlayerPrefs.GetInt("IsYesBtnOn") == 0)
        {
            isYesBtnOn = false;
        }
        else if (PlayerPrefs.GetInt("IsYesBtnOn") == 1)
        {
            isYesBtnOn = true;
        }
    }






    void OnPlayerConnectToGPS_2()
    {
        LoadLeaderBoard();
    }







    /// <summary>
    /// The listener is added before the request so that the reply reaches RefreshHighScore, which
    /// removes the listener again while connected.
    /// </summary>
    public static void LoadLeaderBoard()
    {
        GooglePlayManager.instance.addEventListener("leaderboards_loeaded", OnLeaderBoardLoaded);
        GooglePlayManager.instance.loadLeaderBoards();
    }







    static void OnLeaderBoardLoaded()
    {      
        RefreshHighScore();
    }






    public void ShowLeaderBoardsUI() 
    {
		// When the player is not connected nothing is shown, and the caller gets no signal.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			GooglePlayManager.instance.showLeaderBoardsUI();		
		}
	}







    public void ShowLeaderBoard_TargetSmasher_1()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.instance.showLeaderBoardById(LEADERBOARD_ID_TARGET_CRUSHER_1);
        }
    }





    public void ShowLeaderBoard_TargetSmasher_2()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.instance.showLeaderBoardById(LEADERBOARD_ID_TARGET_CRUSHER_2);
        }
    }





    public void ShowLeaderBoard_TargetSmasher_3()
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.instance.showLeaderBoardById(LEADERBOARD_ID_TARGET_CRUSHER_3);
        }
    }





    /// <summary>
    /// Submits under the board name rather than its ID. While disconnected the score is not sent
    /// here, but RefreshHighScore submits the local best later if it is higher than the board's
    /// score.
    /// </summary>
    public static void SubmitScore_TargetSmasher_Dif1(int score) 
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.instance.submitScore(LEADERBOARD_TARGET_CRUSHER_1, score);		
		}
	}




    public static void SubmitScore_TargetSmasher_Dif2(int score)
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.instance.submitScore(LEADERBOARD_TARGET_CRUSHER_2, score);
        }
    }




    public static void SubmitScore_TargetSmasher_Dif3(int score)
    {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayManager.instance.submitScore(LEADERBOARD_TARGET_CRUSHER_3, score);
        }
    }




    public static void RefreshHighScore()
    {

        // Missing best-score keys are created as 0 first, so the comparison below always has a
        // stored local value.
        if (!PlayerPrefs.HasKey("BestScoreBoardCrush_Dif1"))
            PlayerPrefs.SetInt("BestScoreBoardCrush_Dif1", 0);

        if (!PlayerPrefs.HasKey("BestScoreBoardCrush_Dif2"))
            PlayerPrefs.SetInt("BestScoreBoardCrush_Dif2", 0);

        if (!PlayerPrefs.HasKey("BestScoreBoardCrush_Dif3"))
            PlayerPrefs.SetInt("BestScoreBoardCrush_Dif3", 0);




        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            // Removing the listener here means each LoadLeaderBoard request refreshes the scores
            // only once.
            GooglePlayManager.instance.removeEventListener("leaderboards_loeaded", OnLeaderBoardLoaded);

            gpLeaderboard_TARGET_CRUSHER_1 = GooglePlayManager.instance.GetLeaderBoard(LEADERBOARD_ID_TARGET_CRUSHER_1);
            gpLeaderboard_TARGET_CRUSHER_2 = GooglePlayManager.instance.GetLeaderBoard(LEADERBOARD_ID_TARGET_CRUSHER_2);
            gpLeaderboard_TARGET_CRUSHER_3 = GooglePlayManager.instance.GetLeaderBoard(LEADERBOARD_ID_TARGET_CRUSHER_3);



            // Takes the player's all-time score from the friends collection of each board.
            GPScore gp_score_C1 = gpLeaderboard_TARGET_CRUSHER_1.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS);
            GPScore gp_score_C2 = gpLeaderboard_TARGET_CRUSHER_2.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS);
            GPScore gp_score_C3 = gpLeaderboard_TARGET_CRUSHER_3.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS);


            int score_c1 = gp_score_C1.score;
            int score_c2 = gp_score_C2.score;
            int score_c3 = gp_score_C3.score;


            // The local bests; the defaults set above make sure all three keys exist.
            int ownScore_c1 = PlayerPrefs.GetInt("BestScoreBoardCrush_Dif1");
            int ownScore_c2 = PlayerPrefs.GetInt("BestScoreBoardCrush_Dif2");
            int ownScore_c3 = PlayerPrefs.GetInt("BestScoreBoardCrush_Dif3");



            //IMPORTANT LOGIC
            if (score_c1 < ownScore_c1)
            {
                // Example: a board score of 120 and a local score of 150 submits 150, while 200
                // against 150 stores 200 locally; equal values change nothing. Each difficulty is
                // handled on its own.
                GooglePlayManager.instance.submitScore(LEADERBOARD_TARGET_CRUSHER_1, ownScore_c1);
            }
            else if (score_c1 > ownScore_c1)
            {
                // A higher score on the board replaces the local best that MyBestScore displays.
                PlayerPrefs.SetInt("BestScoreBoardCrush_Dif1", score_c1);
            }
            //-----------------------------------------
            if (score_c2 < ownScore_c2)
            {
                GooglePlayManager.instance.submitScore(LEADERBOARD_TARGET_CRUSHER_2, ownScore_c2);
            }
            else if (score_c2 > ownScore_c2)
            {
                PlayerPrefs.SetInt("BestScoreBoardCrush_Dif2", score_c2);
            }
            //-----------------------------------------
            if (score_c3 < ownScore_c3)
            {
                GooglePlayManager.instance.submitScore(LEADERBOARD_TARGET_CRUSHER_3, ownScore_c3);
            }
            else if (score_c3 > ownScore_c3)
            {
                PlayerPrefs.SetInt("BestScoreBoardCrush_Dif3", score_c3);
            }

        } 
    }



}
