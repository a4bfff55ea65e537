/*
 * Multiplies the assigned target's x and y scale by scaleVal, then eases back, repeating forever
 * through iTween.
 */
using UnityEngine;

// This code is for Scale "PingPong".

public class iTweenScalePingPong : MonoBehaviour {

	public GameObject target;
	public float scaleVal = 1.3f;
	
	void Start(){	
		ScalePingPong();
	}
	
	void ScalePingPong(){
		iTween.ScaleBy(target, iTween.Hash("x", scaleVal, "y", scaleVal, "easeType", "easeInOutExpo", "loopType", "pingPong"));
	}
}
