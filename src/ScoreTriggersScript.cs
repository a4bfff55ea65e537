/*
 * Shared by a target's four scoring zones, which it tells apart by GameObject name. When a ball
 * enters a zone, this zone and the three zones in trig1–trig3 are switched off, so one ball scores
 * one zone. It also sets the matching flag on the target's TargetScript, whose Update then adds
 * the points.
 */
using UnityEngine;


public class ScoreTriggersScript : MonoBehaviour 
{

	public GameObject targetFull;

	private TargetScript targScr;

	public Collider trig1;
	public Collider trig2;
	public Collider trig3;

	// Use this for initialization
	void Start () 
	{
		targScr = targetFull.GetComponent<TargetScript>();
	}
	
	
	void OnTriggerEnter(Collider col)
	{
		
		// Names must match exactly; a zone with any other name ignores the ball.
		if (col.gameObject.tag == "Ball" && gameObject.name == "2pointsTrigger")
		{
			trig1.gameObject.SetActive(false);

			trig2.gameObject.SetActive(false);

			trig3.gameObject.SetActive(false);

			targScr._2pointsTrigShot = true;

			gameObject.SetActive(false);
		}
		
		else if (col.gameObject.tag == "Ball" && gameObject.name == "3pointsTrigger")
		{
			trig1.gameObject.SetActive(false);
			
			trig2.gameObject.SetActive(false);
			
			trig3.gameObject.SetActive(false);
			
			targScr._3pointsTrigShot = true;

			gameObject.SetActive(false);

		}
		
		else if (col.gameObject.tag == "Ball" && gameObject.name == "5pointsTrigger")
		{			
			trig1.gameObject.SetActive(false);
			
			trig2.gameObject.SetActive(false);
			
			trig3.gameObject.SetActive(false);
			
			targScr._5pointsTrigShot = true;
			
			gameObject.SetActive(false);


		}
		
		else if (col.gameObject.tag == "Ball" && gameObject.name == "10pointsTrigger")
		{

			trig1.gameObject.SetActive(false);
			
			trig2.gameObject.SetActive(false);
			
			trig3.gameObject.SetActive(false);
			
			targScr._10pointsTrigShot = true;

			gameObject.SetActive(false);
		}

		
		
		

	}



}
