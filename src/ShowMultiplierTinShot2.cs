using UnityEngine;

/// <summary>
/// Sits on the multiplier block and shows GameController's multiplier; GoToStartPos puts the block
/// back where it started.
/// </summary>
public class ShowMultiplierTinShot2 : MonoBehaviour {

	TextMesh textMesh;
	float nextIteration;
	float delay = 1.5f;

	public GameController gameController;

	private Vector3 startPos;
	private bool isStartPosSaved;

	void Awake () {
		startPos = transform.localPosition;
		isStartPosSaved = true;
	}

	void Start () {
		textMesh = gameObject.GetComponent <TextMesh> ();
	}

	void Update () {

		// Rereads the multiplier at most once every 1.5 seconds.
		if (Time.time > nextIteration) {
			textMesh.text = gameController.multiplier.ToString ();
			nextIteration = Time.time + delay;
		}
	}

	/// <summary>
	/// A block that has never been shown has not moved, so there is nothing to put back. A block
	/// put back plays its slide again from the start.
	/// </summary>
	public void GoToStartPos () {
		if (isStartPosSaved) {
			transform.localPosition = startPos;
			GetComponent<iTweenMoveTweener> ().MoveToPoint ();
		}
	}
}
