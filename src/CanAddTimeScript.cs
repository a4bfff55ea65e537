/*
 * When a ball hits this can, adds ten to the Main Camera TimeCount's extra time and spawns smoke,
 * explosion and spark effects with a sound at the can's position.
 */
using UnityEngine;

public class CanAddTimeScript : MonoBehaviour {
	
	public GameObject smokePrefab;
	public GameObject explPrefab;
	public GameObject sparksPrefab;
	public AudioClip explSound;
	
	private TimeCount timeCount;
	
	void Start() {
		timeCount=GameObject.Find("Main Camera").GetComponent<TimeCount>();
	}
	
	/// <summary>
	/// Every ball collision counts, so repeated hits each add ten.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag=="Ball") {
			
			timeCount.extraTime+=10;
			
			Instantiate (smokePrefab, transform.position, Quaternion.identity);
			Instantiate (explPrefab, transform.position, Quaternion.identity);
			Instantiate (sparksPrefab, transform.position, Quaternion.identity);
			
			audio.PlayOneShot(explSound);
		}
	}
}
