/*
 * On its first ball contact, this can grants an extra shot, removes itself from the level's
 * remaining cans, plays its explosion effects and sound, and destroys its own object 0.2 s later.
 */
using UnityEngine;

public class GreenCanScript2Spec : MonoBehaviour {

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
			
			gameCtrl.countOfShootings++;
			// When this brings cansInLevel to 0, GameController starts the next level.
			gameCtrl.cansInLevel--;
			
			Instantiate(smokePrefab, transform.position, Quaternion.identity);
			Instantiate(explPrefab, transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);
			
			audio.PlayOneShot(explSound);

			Invoke("DestroyGO", 0.2f);
			playOnce = false;
		}
	}

	void DestroyGO(){

		Destroy(gameObject);

	}

}
