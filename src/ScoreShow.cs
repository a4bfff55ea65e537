using UnityEngine;


/// <summary>
/// Holds the running score that TargetScript adds to.
/// </summary>
public class ScoreShow : MonoBehaviour 
{
	[HideInInspector]
	public int curScore;

	public GameObject score3Dtext;

	private TextMesh textMesh;

	private float nextIteration;

	private float delay = 1.5f;


	// Use this for initialization
	void Start () 
	{	
		textMesh = score3Dtext.GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The text refreshes at most every 1.5 scaled seconds, so it can lag curScore.
		if (Time.time > nextIteration)
		{
			nextIteration = Time.time + delay;
			
			textMesh.text = curScore.ToString();
		}
	}
}
