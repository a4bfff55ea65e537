/*
 * Rotates the target, or this object if none is set, to a fixed rotation and back forever with
 * iTween, each leg taking time seconds.
 */
using UnityEngine;

// This code is for rotation "PingPong".

public class iTweenRotatePingPong : MonoBehaviour {
	
	public GameObject target;
	public Vector3 rotation = new Vector3(0f, 0, -16);
	public float time = 3.5f;
	
	void Start(){
		if(target == null){
			target = gameObject;
		}
		
		RotatePingPong();
	}
	
	void RotatePingPong(){
		iTween.RotateTo(target, iTween.Hash("rotation", rotation, "easeType", "easeInOutExpo", "loopType", "pingPong", "time", time));
	}
}
