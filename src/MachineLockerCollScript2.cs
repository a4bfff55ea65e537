/*
 * When an object named RedBallSphere or RedBallSphere(Clone) enters this trigger, it enables the
 * Animator on the object named Plane3(Clone), swaps the red blinking light for the green one and
 * plays the unlock sound 0.25 s later.
 */
using UnityEngine;

public class MachineLockerCollScript2 : MonoBehaviour {
	
	private Animator targetAnimator;
	
	public GameObject redBlick;
	public GameObject greenBlick;
	
	public AudioClip unlockSound;
	
	private bool startInit = true;
	
	void OnTriggerEnter(Collider col){
		if(col.name == "RedBallSphere" || col.name == "RedBallSphere(Clone)"){
			
			//Enable animation
			targetAnimator.enabled = true;
			
			//Greeen blicking
			redBlick.SetActive(false);
			greenBlick.SetActive(true);
			
			Invoke("PlayAudio", 0.25f);
		}
	}
	
	void FixedUpdate(){
		
		if(startInit){
			
			// Looked up once, on the first physics step.
			targetAnimator = GameObject.Find("Plane3(Clone)").GetComponent<Animator>();
			
			startInit = false;
		}

	}

	void PlayAudio(){

		audio.PlayOneShot(unlockSound);
	}
	
}
