/*
 * Counts a ball's first entry into a combo board trigger: it flags the ball and raises the shared
 * combo, capped at 6.
 */
using UnityEngine;

public class ComboOnBallScr : MonoBehaviour {
	
	/// <summary>
	/// BallDestrTrigger reads this flag.
	/// </summary>
	[HideInInspector]
	public bool isBallHitTarg = false;
	
	private ComboScr comboScr;
	
	void Start () {
		comboScr=GameObject.Find("Main Camera").GetComponent<ComboScr>();
	}
	
	void OnTriggerEnter(Collider collision) {
		
		if(collision.gameObject.tag=="ComboBoardTrig" && isBallHitTarg==false)
		{
			isBallHitTarg=true;
			
			if(comboScr.combo<6)
			{	
				comboScr.combo++;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
