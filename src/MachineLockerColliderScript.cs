/*
 * When an object named RedBallSphere or RedBallSphere(Clone) enters this trigger, it enables the
 * iTweenMoveTweener on the object named MovingPlane, swaps the red blinking light for the green
 * one and plays the unlock sound 0.25 s later.
 */
using UnityEngine;

public class MachineLockerColliderScript : MonoBehaviour {

	private iTweenMoveTweener targetTweener;

	public GameObject redBlick;
	public GameObject greenBlick;

	public AudioClip unlockSound;

	private bool startInit = true;

	void OnTriggerEnter(Collider col){
		if(col.name == "RedBallSphere" || col.name == "RedBallSphere(Clone)"){

			//Enable iTween
			targetTweener.enabled = true;

			//Greeen blicking
			redBlick.SetActive(false);
			greenBlick.SetActive(true);

			Invoke("PlayAudio", 0.25f);
		}
	}

	void FixedUpdate(){
			
		if(startInit){

			// Looked up once, on the first physics step.
			targetTweener = GameObject.Find("MovingPlane").GetComponent<iTweenMoveTweener>();

			startInit = false;
		}

	}

	void PlayAudio(){

		audio.PlayOneShot(unlockSound);
	}

}
