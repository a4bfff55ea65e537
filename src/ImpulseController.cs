/*
 * Runs the throw while the level timer is running and the isPauseOn preference is not 1. A press
 * on a ball stores its position. The release sends the ball toward the release point at a fixed
 * speed with a spin, then raises createNewBall for CreNewBall. GetShootDirection runs before
 * ShootBall in each Update, so the release point is set in the same frame it is used.
 */
using UnityEngine;



public class ImpulseController : MonoBehaviour 
{


	private Vector3 posFingerUp;

	private Vector3 mousePos;

	private Vector3 touchedBallPos;

	private bool isShootStarting;



	private RaycastHit hit;
	
	private Ray rayDir;	

	private bool isItBall;

	[HideInInspector]
	public bool createNewBall = false;

	private TimeCount timeCount;

	private bool startInit = true;


	private void Awake()
	{
		// Game time runs 2.4 times faster than real time; TimeCount divides elapsed time by 2.4 to
		// show real seconds.
		Time.timeScale = 2.4f;

		timeCount = gameObject.GetComponent<TimeCount>();
	}


	// Use this for initialization
	void Start () 
	{
		
	}
	


	
	private void GetShootDirection()
	{
		if (Input.GetMouseButtonUp(0))
		{
			
			mousePos = Input.mousePosition;
			
			posFingerUp = Camera.main.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, 65.0f));	
			

			
		}
	}
	
	
	private Vector3 BallisticVel()
	{		
		Vector3 shootDirection = posFingerUp - touchedBallPos;			
		
		shootDirection.y = shootDirection.y + 1.4f;
		
		float hitPower = 90f;			
		
		return (hitPower * (shootDirection.normalized));
	}


	
	private void IsItBall()
	{
		// Only a miss or a hit on an object tagged Exterior clears the flag; any other hit,
		// including the same ball again, keeps it as it was.
		if(hit.collider && hit.collider.gameObject.tag == "Ball" && isItBall == false)
		{
			isItBall = true;
			
		}
		else if(!hit.collider || hit.collider.gameObject.tag == "Exterior" )
		{
			isItBall = false;
		}
	}
	
	
	private void ShootBall()
	{	
		if (Input.GetMouseButtonDown(0))
		{		
			rayDir = Camera.main.ScreenPointToRay(Input.mousePosition); 					
			
			Physics.Raycast(Camera.main.transform.position, rayDir.direction, out hit);
			
			IsItBall();
			
			
			if(isItBall == true)
			{				
				touchedBallPos = hit.collider.gameObject.transform.position;		
				

				
			}				
		}		
		if (Input.GetMouseButtonUp(0) && isItBall == true)
		{
			
			hit.rigidbody.velocity = BallisticVel();

			// A unit impulse about the ball's local x axis gives the throw a spin.
			hit.rigidbody.AddRelativeTorque(Vector3.left, ForceMode.Impulse);

			isItBall = false;

			

			createNewBall = true;

		}
		

		
	}	
	

	
	// Update is called once per frame
	void Update () 
	{



		if (startInit == true)
		{
			startInit = false;
		}

		if (timeCount.startLvlTimeCount == true && PlayerPrefs.GetInt("isPauseOn") !=1)
		{
			GetShootDirection();

		
			ShootBall();
		}
	}
}
