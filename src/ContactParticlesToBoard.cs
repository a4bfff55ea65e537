/*
 * Reacts to collisions by checking whether the other object is tagged Ball.
 */
using UnityEngine;

public class ContactParticlesToBoard : MonoBehaviour {
	void OnCollisionEnter (Collision collision) {
		
		if(collision.gameObject.tag=="Ball") {
			
			
		}
	}
}
