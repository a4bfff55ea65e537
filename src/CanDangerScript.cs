/*
 * Keeps the can kinematic until 0.7 s after it starts and then lets physics move it. Each ball
 * collision spawns smoke, explosion and spark effects at the can and plays the explosion sound
 * once.
 */
using UnityEngine;


public class CanDangerScript : MonoBehaviour 
{

	public ParticleRenderer sparksPrefab;
	public ParticleRenderer smokePrefab;
	public ParticleRenderer explPrefab;
	public AudioClip explSound;

	// Use this for initialization
	void Start () 
	{
		Invoke("UnKinemRigidBody", 0.7f);
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Ball")
		{

			Instantiate(smokePrefab, transform.position, Quaternion.identity);
			Instantiate(explPrefab, transform.position, Quaternion.identity);
			Instantiate(sparksPrefab, transform.position, Quaternion.identity);
			audio.PlayOneShot(explSound);
		
		}
	}

	private void UnKinemRigidBody()
	{
		gameObject.rigidbody.isKinematic = false;
	}
}
