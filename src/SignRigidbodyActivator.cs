/*
 * On any collision the sign becomes physical and gets a small forward push; 1.5 seconds later it
 * turns kinematic, hides itself and snaps back to the pose saved in Start.
 */
using UnityEngine;

public class SignRigidbodyActivator : MonoBehaviour {
	
	private Vector3 myStartPos;
	private Quaternion myStartRot;
	
	void Start() {
		myStartPos=transform.position;
		myStartRot=transform.rotation;
	}
	
	void OnCollisionEnter(Collision collision) {
	
		
		rigidbody.isKinematic=false;
		rigidbody.AddForceAtPosition(Vector3.forward*0.25f, rigidbody.transform.position, ForceMode.Impulse);
		Invoke("ReturnToStartPos", 1.5f);
	}
	
	void ReturnToStartPos() {
		rigidbody.isKinematic=true;
		gameObject.SetActive(false);
		transform.position=myStartPos;
		transform.rotation=myStartRot;
	}
}
