using UnityEngine;


public class TimeCount : MonoBehaviour 
{


	public GameObject time3Dtext;
	public GameObject timeIsUpText;
	
	public AudioClip timeIsUpSound;
	
	private TextMesh timeTextMesh;
	
	//time in seconds at the moment when the level has been started
	private float startTime;
	
	[HideInInspector]
	public int extraTime;

	[HideInInspector]
	public bool extraTimePeriod;
	
	private ScoreShow scoreShow;

	[HideInInspector]
	public bool startLvlTimeCount = true;

	//the period of time when the level is working
	private int totalLvlTime = 60;
	
	[HideInInspector]
	public int timeForShowing = 1;

	[HideInInspector]
	public bool startGetStTime = true;
	
	
	
	private void CountTime()
	{
		
		if (startLvlTimeCount == true)
		{
			// Example: extraTime 0 and 24 scaled seconds elapsed gives 24 / 2.4 = 10 real seconds,
			// so 50 is shown.
			timeForShowing = totalLvlTime + extraTime - Mathf.FloorToInt((Time.time - startTime) / 2.4f); 

			// No padding is added: 60 shows as 00:60 and 9 as 00:9.
			timeTextMesh.text = "00:" + timeForShowing.ToString();
			
			StopGame();
		}	
	}


	private void StopGame()
	{
		
		// Clearing startLvlTimeCount halts counting, spawning and ImpulseController input, so this
		// block runs once. Invoke runs in scaled time: 3.5 at timeScale 2.4 is about 1.5 real
		// seconds.
		if (timeForShowing == 0)
		{
			startLvlTimeCount = false; 

			
			//Wait for 3.5 sec in runtime and call script function "StartGameOverMenu()"
			Invoke("StartGameOverMenu", 3.5f);
			
			// Show "Time Is Up" text so user knows that the level is overed		
			NGUITools.SetActive(timeIsUpText, true);
			
			
			
			// Save "curScore" int variable value in PlayerPrefs with the "CurScoreBoardCrush" key													
			PlayerPrefs.SetInt("CurScoreBoardCrush", scoreShow.curScore);				
			// A score above the stored best of this difficulty becomes that best and goes to its leaderboard.
			int dif = PlayerPrefs.GetInt("DifficultyLvl");
			if (dif >= 1 && dif <= 3 && scoreShow.curScore > PlayerPrefs.GetInt("BestScoreBoardCrush_Dif" + dif))
			{
				PlayerPrefs.SetInt("BestScoreBoardCrush_Dif" + dif, scoreShow.curScore);
				if (dif == 1) my_GooglePlayServices.SubmitScore_TargetSmasher_Dif1(scoreShow.curScore);
				else if (dif == 2) my_GooglePlayServices.SubmitScore_TargetSmasher_Dif2(scoreShow.curScore);
				else my_GooglePlayServices.SubmitScore_TargetSmasher_Dif3(scoreShow.curScore);
			}
			
			// Play the "time is up" sound once
			audio.PlayOneShot(timeIsUpSound);
		}
		
	}


	private void StartGameOverMenu()
	{
		// The name must match a scene in the build.
		Application.LoadLevel("TargetsCrusherGameOver");
	}



	private void GetStartTime()
	{

		if (startGetStTime == true)
		{
			//"Time" variable value is the game time in seconds and show time in seconds passed from the starting game iteration
			startTime = Time.time;

			startGetStTime = false;

			extraTime = 0;
		}
	}


	
	// Use this for initialization
	void Start () 
	{
		timeTextMesh = time3Dtext.GetComponent<TextMesh>();

		GetStartTime();
		
		scoreShow = gameObject.GetComponent<ScoreShow>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		CountTime();

	}
}
