/*
 * Kill zone that destroys any ball, target board or can touching it. A ball that never hit a combo
 * board also resets the shared combo and removes the multiplier text.
 */
using UnityEngine;

public class BallDestrTrigger : MonoBehaviour {

	GameObject mainCam;
	
	ComboScr comboScr;
		
	// Use this for initialization
	void Start () {
	
		mainCam=GameObject.Find("Main Camera");
		comboScr=mainCam.GetComponent<ComboScr>();
	}
	
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag=="Ball")
		{
			if(collision.gameObject.GetComponent<ComboOnBallScr>().isBallHitTarg==false)
			{	
				comboScr.combo=0;
					
				// The name matches the multiplier prefab clones that ComboScr spawns.
				Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			}
				
			Destroy(collision.gameObject);
		}
		else if(collision.gameObject.tag=="TargetBoard" || collision.gameObject.tag=="Can")
		{
			Destroy(collision.gameObject);
		}
	}
}
