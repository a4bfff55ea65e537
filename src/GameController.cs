/*
 * Runs the round loop of the shooting game. Each frame it lets the shot controller aim and fire,
 * clamps the remaining shots, starts the next level once no cans remain, and spawns a ball when
 * needNewBall is set. FixedUpdate checks for game over and refreshes the shots display. Can
 * scripts share state with it through its public fields: they raise countOfShootings, lower
 * cansInLevel and call Multiplier or CanSubtracter.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public BallImpulseController ballImpulseController;
	public CansInstantiateScript canInstantScr;
	public ShowMultiplierTinShot2 showMultilierScr;

	[HideInInspector]
	public int countOfShootings = 5;
	[HideInInspector]
	public bool isItPauseOn;

	[HideInInspector]
	public bool gameOver;

	[HideInInspector]
	public int cansInLevel;
	[HideInInspector]
	public int multiplier = 1;
	[HideInInspector]
	public bool isMovinCans;

	//What was the last game count of hited cans
	[HideInInspector]
	public int countOfShootChoisesInLevel;

	[HideInInspector]
	public int hitedCansCount;

	public AudioClip applauseSound;

	[HideInInspector]
	public bool needNewBall = true;
	[HideInInspector]
	public bool startNextLevel;
	[HideInInspector]
	public bool isLastBallDestroyed;

	private bool isItLastBall;

	public UIPlayTween fadeScreenGameOverPT;
	public UIPlayTween fadeScreenNextLvlPT;

	public GameObject whiteBallPrefab;
	public GameObject greenBallPrefab;
	public GameObject brownBallPrefab;
	public GameObject lastBallPrefab;

	public Animator mainCamAnimator;

	public TextMesh text3DCountOfShootins;

	//Banner ctrl
	private AdMobBotBanner banner;

	private float nextIterationTime;
	private float delayShowCounts = 0.5f;
	private Vector3 rotVector = new Vector3(-1f,1f,-1f);
	private float rotSpeed = 15f;

	public GameObject ball3DScore;
	public GameObject lastBall3DScore;

	private int showCount;

	public GameObject multiplBlockPref;

	private bool startFade = true;
	private float nextIterationMovDef;
	private float nextIterationGameOverDef;
	private float delayMovDef = 0.1f;
	private float delayGameOverDef = 1.7f;

	private void Awake(){
		// Game time runs 1.7 times faster, which also shortens every Invoke delay here. For
		// example, the 2.8 s wait for new cans lasts about 1.65 real seconds.
		Time.timeScale = 1.7f;
		Application.targetFrameRate = 40;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Camera shake stays off until an exploding can enables this Animator.
		mainCamAnimator.enabled = false;
	}

	void Start () {
		banner = GameObject.Find("my_AdMobController").GetComponent<AdMobBotBanner>();

		// The first level's cans are spawned at once, without the fade and delay that
		// StartNextLevel uses.
		canInstantScr.StartNextLevel();

	}

	void Update () {
		
		BallImpulseController();

		CountOfShootings();

		StartNextLevel();

		CreateNewBalls();

	}

	void FixedUpdate(){

		GameOverController();

		ShowCountsOfShootings();

	}

	/// <summary>
	/// Caps shots at 5, because green cans can push the count higher. Fewer than 2 shots, for
	/// example 1 or 0, makes CreateNewBalls use the last-ball prefab.
	/// </summary>
	void CountOfShootings(){
		//Max count of shooting is 5
		if(countOfShootings > 5){
			countOfShootings = 5;		
		}

		if(countOfShootings < 2){
			isItLastBall = true;
		}
		else{
			isItLastBall = false;
		}
	}

	void ShowCountsOfShootings(){

		//Ball animation
		if(ball3DScore.activeInHierarchy){
			ball3DScore.transform.Rotate(rotVector * Time.fixedDeltaTime * rotSpeed);
		}
		if(lastBall3DScore.activeInHierarchy){
			lastBall3DScore.transform.Rotate(rotVector * Time.fixedDeltaTime * rotSpeed);
		}

		// The text and icon refresh at most every 0.5 s of fixed time, and a negative count is
		// shown as x0.
		if(Time.fixedTime > nextIterationTime){
			if(countOfShootings >=0){
				showCount = countOfShootings;	
			}
			else{
				showCount = 0;
			}

			text3DCountOfShootins.text = "x" + showCount.ToString();

			//Next 
			nextIterationTime = Time.fixedTime + delayShowCounts;

			//Show black ball or green
			if(countOfShootings > 1){
				ball3DScore.SetActive(true);
				lastBall3DScore.SetActive(false);
			}
			else{
				ball3DScore.SetActive(false);
				lastBall3DScore.SetActive(true);
			}
		}


	}

	//Invoke in Explosion cans on level
	public void Multiplier(){

		// A count of exactly 1 raises the multiplier, shows its block and plays applause, while
		// more than 1 resets it to 1 and hides the block. In both cases the count returns to 0,
		// and a count of 0 changes nothing.
		if(countOfShootChoisesInLevel == 1){
			multiplier++;
			countOfShootChoisesInLevel = 0;

			NGUITools.SetActive(multiplBlockPref, true);

			audio.PlayOneShot(applauseSound);
		}
		else if(countOfShootChoisesInLevel > 1){
			multiplier = 1;
			countOfShootChoisesInLevel = 0;

			NGUITools.SetActive(multiplBlockPref, false);
		}

		//Max count 5
		if(multiplier > 5){
			multiplier = 5;
		}
	}

	void SetMultiplTweenerToStart(){
		showMultilierScr.GoToStartPos();
	}

	void StartNextLevel(){
		//Cant start next level if gameOver true or pause true or not all cans destroyed
		if(!gameOver && !isItPauseOn && cansInLevel == 0 && !startNextLevel){
			startNextLevel = true;
			if(startNextLevel){

				fadeScreenNextLvlPT.Play(false);

				Invoke("InstNewCans", 2.8f);

				if(countOfShootChoisesInLevel == 1){
					// The multiplier display is reset 2.38 s after the fade starts, only when this
					// level's count is exactly 1.
					Invoke("SetMultiplTweenerToStart", 2.38f);
				}

				cansInLevel = 1;
				startNextLevel = false;
		
			}
		}
	}

	void InstNewCans(){

		canInstantScr.StartNextLevel();
	}
	
	void CreateNewBalls(){

		// needNewBall is cleared after one spawn, so each request yields one ball.
		if(!gameOver && !isItPauseOn && needNewBall ){

			if(isItLastBall){

				CreateNewBall.CreateLastBall(lastBallPrefab);
			}
			
			else{

				// The integer Random.Range excludes its upper bound, so 0, 1 or 2 choose among
				// three colours with equal chance.
				int ranBallColor = Random.Range(0, 3);

				if(ranBallColor == 0){
					CreateNewBall.CreateBrowneBall(brownBallPrefab);
				}

				else if(ranBallColor == 1){
					CreateNewBall.CreateGreenBall(greenBallPrefab);
				}

				else if(ranBallColor == 2){
					CreateNewBall.CreateWhiteBall(whiteBallPrefab);
				}

			}

			needNewBall = false;

		}

	}

	void GameOverController(){

		// While shots remain or the level is empty, the last-ball flag is cleared and the cans
		// count as moving, which resets the end check.
		if(countOfShootings > 0 || cansInLevel == 0){
			
			isLastBallDestroyed = false;
			isMovinCans = true;
			
		}

		// With cans left and no shots, game over waits until the last ball is gone and no can
		// moves. Movement is polled every 0.1 s and the decision is made every 1.7 s of fixed
		// time.
		if(cansInLevel > 0 && isLastBallDestroyed && countOfShootings == 0){
			
			//Check if cans in moving 
			if(Time.fixedTime > nextIterationMovDef){
				
				isMovinCans = CanMovingDef();
				
				nextIterationMovDef = Time.fixedTime + delayMovDef;
				
			}
			
			//Start game over
			if(Time.fixedTime > nextIterationGameOverDef){
				
				if(!isMovinCans && startFade){
					
					NGUITools.SetActive(multiplBlockPref, false);
					
					banner.HideBanner();
					
					gameOver = true;
					
					fadeScreenGameOverPT.Play(true);
					
					// startFade makes the fade and the banner hide happen only once.
					startFade = false;
				}
				
				nextIterationGameOverDef = Time.fixedTime + delayGameOverDef;
			}
			
		}

		//Start game over if all balls destroyed and no hitted target
		if(countOfShootings < 0 && startFade){
			
			NGUITools.SetActive(multiplBlockPref, false);
			
			gameOver = true;
			
			fadeScreenGameOverPT.Play(true);
			
			startFade = false;
		}
	}

	/// <summary>
	/// Returns false only when at least one Can-tagged object exists and none of them has any
	/// speed. With no such objects, or cansInLevel not positive, it returns true.
	/// </summary>
	bool CanMovingDef(){

		bool isCan = true;

		if(cansInLevel > 0){
			
			isCan = true;

			GameObject[] cans = GameObject.FindGameObjectsWithTag("Can");
			
			foreach(GameObject go in cans){

				if(go.rigidbody.velocity.magnitude > 0f){
					isCan = true;
					break;
				}
				else{
					isCan = false;
				}


			}

		}

		return isCan;

	}

	void BallImpulseController(){

		//Actions for the white ball 
		if(!gameOver && !isItPauseOn){
			// Called in this order every frame while play is neither paused nor over.
			ballImpulseController.RisingAngleCalculation();
			ballImpulseController.GetShootDirection();
			ballImpulseController.ShootBall();
		}
	}

	//Invoke on explosion burn cans (green cans)
	public void CanSubtracter(){

		// Reaching 0 lets StartNextLevel begin the next level on a later Update.
		cansInLevel--;

		print("CansInLvl: " + cansInLevel);


	}
}
