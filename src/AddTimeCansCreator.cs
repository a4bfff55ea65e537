/*
 * Spawns time-bonus cans on a random schedule: Start waits 25 to 44 times 2.4 seconds, then
 * CreateCan launches a can upward with a slight spin.
 */
using UnityEngine;

public class AddTimeCansCreator : MonoBehaviour {
	
	public GameObject canAddTimePrefab;
	
	private TimeCount timeCount;
	
	private int firstCreation;
	
	private void CreateCan() {
		print("!!!!!!$%%!!!");
		GameObject myObj;
		myObj = Instantiate (canAddTimePrefab, new Vector3 (0, -10, 55), Quaternion.identity)	as GameObject;
		myObj.rigidbody.AddForce(Vector3.up*2.4F, ForceMode.Impulse);
		myObj.rigidbody.AddRelativeTorque(Vector3.left*0.025F, ForceMode.Impulse);
		
		// With int bounds the max is excluded, so inst is 0 or 1, and each can has even odds of
		// scheduling another about 21.6 seconds later.
		int inst=UnityEngine.Random.Range(0,2);
		if(inst==0)
		{
			Invoke("CreateCan", 24*0.9F);
		}
	}
	
	// Use this for initialization
	void Start () {
		
		timeCount=gameObject.GetComponent<TimeCount>();
		
		firstCreation=UnityEngine.Random.Range(25,45);
		Invoke("CreateCan", firstCreation*2.4F);
		
	}
	
}
