using UnityEngine;

/// <summary>
/// Sits on every throwable ball. A thrown ball still in the level lostBallTime seconds after its
/// throw is handled as lost, as if it had reached CanDestroyTriggerTinShot2.
/// </summary>
public class StayBallAtLevelBugTinShot2 : MonoBehaviour {

	/// <summary>
	/// Set by BallImpulseController when the ball is thrown; 1 means not thrown yet.
	/// </summary>
	[HideInInspector]
	public float startShootTime = 1f;

	private float lostBallTime = 5f;

	void Update () {
		if (startShootTime != 1f && Time.time > startShootTime + lostBallTime) {
			startShootTime = 1f;

			CanDestroyTriggerTinShot2 canDestroyTrigger = (CanDestroyTriggerTinShot2)FindObjectOfType(typeof(CanDestroyTriggerTinShot2));
			canDestroyTrigger.BallLost(gameObject);
		}
	}
}
