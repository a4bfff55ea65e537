/*
 * On start, has iTween spin the target by rotAmaunt every rotTime seconds, linearly and looping;
 * the defaults give one full z turn per second.
 */
using UnityEngine;

public class RotateGearITween : MonoBehaviour {

	public GameObject target;
	public float rotTime=1f;
	
	public Vector3 rotAmaunt = new Vector3(0, 0, 1);
	
	// Use this for initialization
	void Start () {
		iTween.RotateBy(target, iTween.Hash ("amount", rotAmaunt, "time",
						rotTime, "easeType", "linear", "loopType", "loop"));
	}
}
