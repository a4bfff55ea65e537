/*
 * Turns a press-and-release on a ball into a throw. ShootBall handles the press: it raycasts from
 * the camera, records whether a ball was hit, and stores that ball's position and the press time.
 * GetShootDirection handles the release: it stores the release point in world space, arms the shot
 * and measures how long the press lasted. On a later ShootBall call the armed shot fires. A press
 * shorter than 0.6 s gives a flat, fast throw, and a longer one gives a lob whose angle grows
 * while the button is held.
 */
using UnityEngine;



public class BallImpulseController : MonoBehaviour 
{

	[HideInInspector]
	public float startShootTime = 1f;
	
	private float delayTime = 0.1f;

	private float risingAngle;

	private Vector3 perspectiveShootVectorBeforRising;
	
	private Vector3 posFingerDown;

	private Vector3 posFingerUp;
	
	private Vector3 mousePos;
	
	private Vector3 touchedBallPos;
	
	private bool isShootStarting = false;
	
	private float targetingTime;

	private float startTargetingTime;
	
	private float endTargetingTime;
	
	private RaycastHit hit;
	
	private Ray rayDir;	

	private bool isItBall;

	public GameController gameController;

	private float _risingAngle;
	
	private float nextIteration;
	
	public float RisingAngleCalculation()
	{
		// Adds 2 degrees at most once every 0.1 s while the button is held, and stops once the
		// angle reaches 30; holding for 0.35 s from zero gives about four steps, or 8 degrees.
		if (Input.GetMouseButton(0) && _risingAngle < 30f && Time.time > nextIteration)
		{
			_risingAngle += 2;

			nextIteration = Time.time + delayTime;
		}
		
		return _risingAngle;		
	}
	

	private float SetAngle()
	{
		perspectiveShootVectorBeforRising = posFingerUp - posFingerDown;

		// Base 15 degrees, plus up to 30, plus the angle between the swipe and forward, held under 90
		// for the lob formula. Example: a straight-forward swipe with 10 extra gives 25.
		risingAngle = 15 + RisingAngleCalculation();
		
		float degreeAngle =  risingAngle + ((Vector3.Angle(perspectiveShootVectorBeforRising, transform.forward))); 

		return (Mathf.Min(degreeAngle, 89f));
	}
	
	public void GetShootDirection()
	{
		posFingerDown = touchedBallPos;
		

		
		if (Input.GetMouseButtonUp(0))
		{
			
			mousePos = Input.mousePosition;
			
			posFingerUp = Camera.main.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, 65.0f));	
			
			if (isShootStarting == false && isItBall == true)
			{
				isShootStarting = true;
			}
			else if (isItBall == false)
			{
				// A release that did not start on a ball drops any angle gathered while it was
				// held.
				_risingAngle = 0f;
			}
			
			endTargetingTime = Time.time;
			
			targetingTime = endTargetingTime - startTargetingTime;

			

			
		}
	}

	
	private Vector3 BallisticVelLess25()
	{		
		Vector3 shootDirection = posFingerUp - touchedBallPos;			
		
		// Lifts the aim 1.4 units so the flat throw still rises a little; the speed is fixed at 90
		// whatever the swipe length.
		shootDirection.y = shootDirection.y + 1.4f;

		float hitPower = 90f;			
		
		return (hitPower * (shootDirection.normalized));
	}


	private Vector3 BallisticVelMore25(float angle)
	{

		Vector3 shootDirection = posFingerUp - touchedBallPos;

		float shootDirection_y = shootDirection.y;

		shootDirection.y = 0;

		float shootDirection_x_z = shootDirection.magnitude;

		float angleRad = angle * Mathf.Deg2Rad;

		// Tilts the horizontal aim up to the launch angle, stretches the range by height /
		// tan(angle), and solves the range formula R = v²·sin(2θ)/g for v. Example: 10 units level
		// at 45° with g = 9.81 gives v ≈ 9.9.
		shootDirection.y = shootDirection_x_z * Mathf.Tan(angleRad);

		shootDirection_x_z += shootDirection_y / Mathf.Tan(angleRad);

		float shootPower = Mathf.Sqrt(shootDirection_x_z * Physics.gravity.magnitude / Mathf.Sin(2f * angleRad));

		return (shootPower * shootDirection.normalized);
	}

	



	private void IsItBall()
	{
		// Acts as a toggle: a ball hit while the flag is already set clears it, and so does any
		// other hit or a miss.
		if(hit.collider && hit.collider.gameObject.tag == "Ball" && isItBall == false)
		{
			isItBall = true;
			
		}
		else 
		{
			isItBall = false;
		}
	}
	


	public void ShootBall()
	{

		if (gameController.gameOver == false  &&  gameController.isItPauseOn == false)
		{
			
			
			
			if (Input.GetMouseButtonDown(0))
			{
				
				rayDir = Camera.main.ScreenPointToRay(Input.mousePosition); 					
				
				Physics.Raycast(Camera.main.transform.position, rayDir.direction, out hit);
				
				startTargetingTime = Time.time;
				
				IsItBall();
				
				
				if(isItBall == true)
				{				
					touchedBallPos = hit.collider.gameObject.transform.position;
					
					
				}
				else if (isItBall == false)
				{
					// A press off any ball ends this call, so no armed shot fires in that frame.
					return;
				}
			}
			
			
			
			if (isItBall == true && isShootStarting == true)
			{		

				startShootTime = Time.time;

				hit.transform.GetComponent<StayBallAtLevelBugTinShot2>().startShootTime = startShootTime;


				// Presses under 0.6 s take this branch, so the lob branch below runs only for
				// presses of 0.6 s or more.
				if (targetingTime < 0.6f) 
				{
					hit.rigidbody.velocity = BallisticVelLess25();
					
					isShootStarting = false;
					_risingAngle = 0f;
					risingAngle = 0f;
					

					isItBall = false;
					



				}
				else if(targetingTime > 0.5f) 
				{	
					
					float curAngle = SetAngle();
					
					
					hit.rigidbody.velocity = BallisticVelMore25(curAngle);
					
					isShootStarting = false;
					_risingAngle = 0f;
					risingAngle = 0f;
					
					isItBall = false;

					
				}

				gameController.countOfShootChoisesInLevel++;
			}
		}
		
		
		
	}
}
