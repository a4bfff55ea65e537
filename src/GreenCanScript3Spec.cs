/*
 * A bonus can that also frees another object. Its first ball contact makes this can physical, adds
 * a shot, lowers the remaining can count and plays its effects. 0.3 s later the target, if any,
 * becomes non-kinematic and gets a small push, and at 0.35 s this can is destroyed.
 */
using UnityEngine;

public class GreenCanScript3Spec : MonoBehaviour {

	public GameObject unlockKinemTarget;
	
	public ParticleRenderer smokePrefab;
	public ParticleRenderer explPrefab;
	public ParticleRenderer sparksPrefab;
	
	public AudioClip explSound;

	private GameController gameCtrl;
	
	private bool playOnce = true;
	
	void Start(){
		gameCtrl = GameObject.Find("Main Camera").GetComponent<GameController>();
	}
	
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "Ball" && playOnce){
			
			gameObject.rigidbody.isKinematic = false;
			gameCtrl.countOfShootings++;
			gameCtrl.cansInLevel--;

			Instantiate(smokePrefab, transform.position, Quaternion.identity);
			Instantiate(explPrefab, transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);
			
			audio.PlayOneShot(explSound);
			
			// This must run before the destroy at 0.35 s, because pending Invokes are dropped once
			// this object is gone.
			Invoke("UnlockTarget", 0.3f);
			
			Invoke("DestroyGO", 0.35f);
			playOnce = false;
		}
	}
	
	void DestroyGO(){

		Destroy(gameObject);


	}

	void UnlockTarget(){

		if(unlockKinemTarget){
			unlockKinemTarget.rigidbody.isKinematic = false;
			unlockKinemTarget.rigidbody.AddExplosionForce(0.3f, unlockKinemTarget.transform.position, 0.5f, 1f, ForceMode.Force);
		}
	}

	/// <summary>
	/// If no object has this name, Find returns null and UnlockTarget skips it.
	/// </summary>
	public void SetiTweenTarget(string targetName){
		unlockKinemTarget = GameObject.Find(targetName);

	}

}
