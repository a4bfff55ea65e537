using UnityEngine;

public class CanAddTimeForce : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Applied every frame, so the lift depends on frame rate; it partly offsets gravity on the
		// floating can.
		gameObject.rigidbody.AddForce(Vector3.up*1.4f);
	}
}
