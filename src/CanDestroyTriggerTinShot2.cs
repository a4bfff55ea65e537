/*
 * Acts as a catch zone: cans that land here are scored, saved as the current score and destroyed;
 * balls are handed to BallLost, and wooden boxes are simply removed.
 */
using UnityEngine;


public class CanDestroyTriggerTinShot2 : MonoBehaviour 
{


	public GameController gameCtrl;

	public BallImpulseController ballImpulseCtrl;
	
	void OnCollisionEnter(Collision collision)
	{

		if (collision.gameObject.tag == "Can" || collision.gameObject.tag == "SpecialCan" || collision.gameObject.tag == "CanDanger")
		{
			// Each can adds the current multiplier, so with a multiplier of 2, three cans add 6.
			gameCtrl.hitedCansCount = gameCtrl.hitedCansCount + gameCtrl.multiplier;

			PlayerPrefs.SetInt("CurrentScore", gameCtrl.hitedCansCount);


			Destroy(collision.gameObject);

			// Destroy takes effect at the end of the frame, so the name can still be read here; a
			// danger can costs a shot instead of counting down the cans.
			if (collision.gameObject.name == "CanDanger(Clone)")
			{
				gameCtrl.countOfShootings--;
			}
			else
			{
				gameCtrl.CanSubtracter();
			}		
		
		}



		if (collision.gameObject.tag == "Ball")
		{
			BallLost(collision.gameObject);
		}
		else if (collision.gameObject.tag == "WoodBox")
		{
			Destroy(collision.gameObject);
		}
	}

	/// <summary>
	/// A ball that reached this trigger, or that StayBallAtLevelBugTinShot2 finds still in the level
	/// after its throw, is lost.
	/// </summary>
	public void BallLost(GameObject ball)
	{
			gameCtrl.countOfShootings--;

			ballImpulseCtrl.startShootTime = 1f;
			
			Destroy(ball);

			// Losing the last ball marks the level as lost only while cans remain; with none left,
			// the flag is cleared.
			if (ball.name == "BallLast(Clone)")
			{
				if (gameCtrl.cansInLevel > 0)
				{
					gameCtrl.isLastBallDestroyed = true;
				}
				
				if (gameCtrl.cansInLevel < 1)
				{
					gameCtrl.isLastBallDestroyed = false;
				}
				
			}
			else if (ball.name == "BallGreen(Clone)" || ball.name == "BallWhite(Clone)" || ball.name == "BallBrown(Clone)")
			{
				gameCtrl.isLastBallDestroyed = false;
			}


			
			gameCtrl.needNewBall = true;
			
	}
}
