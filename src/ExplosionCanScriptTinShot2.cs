/*
 * Makes a can explode when a ball hits it: it pushes nearby rigidbodies outward, spawns explosion
 * and sparks effects, swaps the intact model for the broken one, plays a sound and shakes the
 * camera. Start finds the GameController on the object named "Main Camera" and borrows its camera
 * Animator. The shake is switched on at impact and switched off 1.1 s later, when the camera is
 * put back at a fixed local position.
 */
using UnityEngine;


public class ExplosionCanScriptTinShot2: MonoBehaviour {

	public GameObject redCan;
	public GameObject explodedRedCan;

	public ParticleRenderer exposionPrefab;
	public ParticleRenderer sparksPrefab;

	private float explPower = 2.5f;
	private float radius = 9f;

	private Vector3 explosionPos;
	
	public AudioClip explSound;

	GameObject guiController;
	GameObject mainCam;

	Animator animator;

	Vector3 startCamPos = new Vector3(0f,4.34234f, 0f);

	float ranVal;

	private GameController gameCtrl;

	void Start () {

		mainCam = GameObject.Find("Main Camera");

		gameCtrl = mainCam.GetComponent<GameController>();

		animator = gameCtrl.mainCamAnimator;

		// Vertical offset of the blast centre, between -0.2 and 0.2. It is drawn once in Start and
		// reused on every hit.
		ranVal = Random.Range(-0.2f, 0.2f);

	}

	void StopShakeCamera(){

		animator.enabled = false;

		mainCam.transform.localPosition = startCamPos;

	}

	void OnCollisionEnter(Collision collision){
		// There is no one-time guard, so each ball contact repeats the whole effect.
		if(collision.gameObject.tag == "Ball"){ 
			
			explosionPos  = new Vector3(transform.position.x, transform.position.y + ranVal, transform.position.z);
			
			//Get colliders in radius
			Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
			
			foreach(Collider col in colliders){
				
				// Only colliders with a rigidbody can take the blast; this can is pushed once, below.
				if(col && col.rigidbody && col.rigidbody != rigidbody){
					
					col.rigidbody.AddExplosionForce(explPower, explosionPos, radius, 1.0F, ForceMode.Impulse);
				}
				
			}
			
			//Spawn particles
			Instantiate(exposionPrefab, transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);
			
			//Change red & exploded red cans
			redCan.renderer.enabled = false;
			explodedRedCan.renderer.enabled = true;
			
			//Explosion force
			rigidbody.AddExplosionForce(explPower, explosionPos, radius, 1.0F, ForceMode.Impulse);
			
			//PlaySound
			audio.PlayOneShot(explSound);

			animator.enabled = true;

			Invoke("StopShakeCamera", 1.1f);

		}
	}
	

}
