/*
 * Explodes a red can on every ball contact. It swaps the intact model for the broken one, spawns
 * smoke, explosion and sparks, plays a sound and pushes itself with a blast centred on its own
 * position. 0.3 s later the target, if set, becomes non-kinematic and gets a small push.
 */
using UnityEngine;


public class RedCanSpecialScr: MonoBehaviour {

	public GameObject unlockKinemTarget;

	public GameObject redCan;
	public GameObject explodedRedCan;
	
	public ParticleRenderer smokePrefab;
	public ParticleRenderer explPrefab;
	public ParticleRenderer sparksPrefab;

	public AudioClip explSound;

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "Ball"){

			//Change red & exploded red cans
			redCan.renderer.enabled = false;
			explodedRedCan.renderer.enabled = true;

			//Spawn particles
			Instantiate(smokePrefab, transform.position, Quaternion.identity);
			Instantiate(explPrefab, transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);

			//Play sound
			audio.PlayOneShot(explSound);

			//Expl force
			rigidbody.AddExplosionForce(2f, transform.position, 4f, 1f, ForceMode.Impulse);
			
			Invoke("UnlockTarget", 0.3f);
			
		}


	}

	void UnlockTarget(){

		if(unlockKinemTarget){
			unlockKinemTarget.rigidbody.isKinematic = false;
			unlockKinemTarget.rigidbody.AddExplosionForce(0.3f, unlockKinemTarget.transform.position, 0.5f, 1f, ForceMode.Force);
		}
	}

	/// <summary>
	/// Sets the target by name. Find returns null when nothing matches, and UnlockTarget then does
	/// nothing.
	/// </summary>
	public void SetiTweenTarget(string targetName){

		unlockKinemTarget = GameObject.Find(targetName);
		
	}

}
