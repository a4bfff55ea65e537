/*
 * Resets the stored current score to zero at Start, picks the points caption by system language,
 * then copies the "CurrentScore" preference into the number text every frame.
 */
using UnityEngine;

public class ScoreLbl : MonoBehaviour {
	
	public GameObject pointsTextGO;
	public GameObject pointsNumTextGO;
	
	private TextMesh pointsText;
	private TextMesh pointsNumText;

	void Start () {
		PlayerPrefs.SetInt ("CurrentScore", 0);

		pointsText = pointsTextGO.GetComponent<TextMesh> ();
		pointsNumText = pointsNumTextGO.GetComponent<TextMesh> ();

		if (Application.systemLanguage == SystemLanguage.Ukrainian) {
			// Only the Ukrainian caption is shrunk, to 80% on x and y.
			pointsTextGO.transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
			pointsText.text = "Рахунок";
		} else if (Application.systemLanguage == SystemLanguage.Russian) {
			pointsText.text = "Счет";
		} else {
			pointsText.text = "Points";
		}

		pointsNumText.text = "0";
	}
	
	void Update () {
		
		// Reading the preference each frame means any write to "CurrentScore" shows up on the next
		// frame.
		pointsNumText.text = PlayerPrefs.GetInt ("CurrentScore").ToString ();
	}
}
