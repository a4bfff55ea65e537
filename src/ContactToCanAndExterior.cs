using UnityEngine;

public class ContactToCanAndExterior : MonoBehaviour {

	public Transform smokePrefab;

	//Can sounds
	public AudioClip hitCanSound1;
	public AudioClip hitCanSound2;
	public AudioClip hitCanSound3;

	//Wall sounds
	public AudioClip hitWallSound;
	
	void OnCollisionEnter(Collision collision){
		

		if(collision.gameObject.tag == "Ball"){

			//vector position
			ContactPoint contact = collision.contacts[0];

			//It's for can sound
			if(gameObject.tag == "Can"){

				// Integer Random.Range excludes the upper bound, so this yields 0, 1 or 2, one
				// value per can clip.
				int ranCanSound = Random.Range(0, 3);

				if(ranCanSound == 0){
					audio.PlayOneShot(hitCanSound1);
				}

				else if(ranCanSound == 1){
					audio.PlayOneShot(hitCanSound2);
				}

				else if(ranCanSound == 2){
					audio.PlayOneShot(hitCanSound3);
				}

				// Only spawned blue cans match, since Unity appends "(Clone)" to instantiated
				// objects; other cans just play a sound.
				if(gameObject.name == "CanBlue(Clone)"){

					//Rotation from normal
					Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
					//Position from contact
					Vector3 position = contact.point;
					//Instantiate
					Instantiate(smokePrefab, position, rotation);
				}

			}

			else if(gameObject.tag == "Exterior" || gameObject.tag == "WoodBox"){

				//It's for exterior sound
				audio.PlayOneShot(hitWallSound);

				//Rotation from normal
				Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
				//Position from contact
				Vector3 position = contact.point;
				//Instantiate
				Instantiate(smokePrefab, position, rotation);

			}

			else if(gameObject.name == "WoodPlane1"){
				audio.PlayOneShot(hitWallSound);
			}
		}
	}

}
