/*
 * Turns a green can into a one-time bonus. Its first ball contact adds a shot on the
 * GameController, spawns smoke, explosion and sparks, plays a sound and pushes nearby rigidbodies
 * outward. Start finds the controller on the object named Main Camera.
 */
using UnityEngine;

public class GreenCanScript : MonoBehaviour {

	public ParticleRenderer smokePrefab;
	public ParticleRenderer explPrefab;
	public ParticleRenderer sparksPrefab;
	
	public AudioClip explSound;

	private GameController gameController;

	private bool playOnce = true;

	//Get gameOntroller script
	void Start(){
		gameController = GameObject.Find("Main Camera").GetComponent<GameController>();
	}

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "Ball" && playOnce){

			// playOnce grants the extra ball and the blast for the first ball contact only.
			gameController.countOfShootings++;
			
			Instantiate(smokePrefab, transform.position, Quaternion.identity);
			Instantiate(explPrefab, transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);
			
			audio.PlayOneShot(explSound);

			Collider[] colliders = Physics.OverlapSphere(transform.position, 3.5f);

			foreach(Collider col in colliders){

				// The blast has an impulse of 1.5 within a radius of 3.5, and objects named
				// RedBallSphere(Clone) are left out of it.
				if(col && col.rigidbody && col.name != "RedBallSphere(Clone)"){
					
					col.rigidbody.AddExplosionForce(1.5f, transform.position , 3.5f, 1.0F, ForceMode.Impulse);
				}
				
			}
			playOnce = false;
		}
	}
}
