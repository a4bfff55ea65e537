/*
 * Holds the shared combo count and rewards each newly reached level every frame. When combo first
 * becomes 2 through 6, InstComboText swaps the 3D multiplier text for one showing 1 to 5, spawns
 * the matching combo and add-points prefabs, flashes the white screen, adds the multiplier to
 * curScore and enables the camera Animator.
 */
using UnityEngine;

public class ComboScr : MonoBehaviour {

	/// <summary>
	/// Raised by ComboOnBallScr up to 6 and reset to 0 by BallDestrTrigger; 0 and 1 earn nothing.
	/// </summary>
	[HideInInspector]
	public int combo;

	public GameObject combo1Prefab;
	public GameObject combo2Prefab;
	public GameObject combo3Prefab;
	public GameObject combo4Prefab;
	public GameObject combo5Prefab;
	
	private Vector3 addBornPoint = new Vector3(8.37F, 8.94F, 88f);
	
	public Transform add1Prefab;
	public Transform add2Prefab;
	public Transform add3Prefab;
	public Transform add4Prefab;
	public Transform add5Prefab;
	
	public GameObject whiteScreenPanel;
	private UIPlayTween ptWhiteScreen;
	
	public GameObject multipl3DTextPrefab;
	private Vector3 multPos = new Vector3(15.13f, 17.1f, 112.34f);
	
	private ScoreShow scoreShowScr;
	
	/// <summary>
	/// Last rewarded level; a level fires only while combo differs from it, and a reset to 0 leaves
	/// it unchanged.
	/// </summary>
	private int lastSavedCombo;
	
	private Animator camAnimator;
	
	// Use this for initialization
	void Start () {
		ptWhiteScreen=whiteScreenPanel.GetComponent<UIPlayTween>();
		scoreShowScr=GameObject.Find("Main Camera").GetComponent<ScoreShow>();
		camAnimator=GameObject.Find("Main Camera").GetComponent<Animator>();
	}
	
	void InstComboText() {
		// Example: combo goes from 1 to 2, this branch runs once, adds 1 to curScore and stores 2,
		// so later frames at 2 skip it.
		if(combo==2 && lastSavedCombo!=combo)
		{
			// Removes the previous multiplier text by its clone name so the new one replaces it.
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			
			Instantiate (combo1Prefab);
			
			ptWhiteScreen.Play(true);
			
			GameObject multiplText;
			multiplText = Instantiate(multipl3DTextPrefab, multPos, Quaternion.identity) as GameObject;
			
			// The prefab's first child carries the TextMesh that shows the digit.
			multiplText.transform.GetChild(0).GetComponent<TextMesh>().text="1";
			// The score bonus equals the shown multiplier, from 1 here up to 5 at combo 6.
			scoreShowScr.curScore++;
			
			Instantiate (add1Prefab, addBornPoint, Quaternion.identity);
			
			camAnimator.enabled=true;
			
			lastSavedCombo=combo;
		}
		else if(combo==3 && lastSavedCombo!=combo)
		{
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			
			Instantiate (combo2Prefab);
			
			ptWhiteScreen.Play(true);
			
			GameObject multiplText;
			multiplText = Instantiate(multipl3DTextPrefab, multPos, Quaternion.identity) as GameObject;
			multiplText.transform.GetChild(0).GetComponent<TextMesh>().text="2";
			scoreShowScr.curScore+=2;
			
			Instantiate (add2Prefab, addBornPoint, Quaternion.identity);
			
			camAnimator.enabled=true;
			
			lastSavedCombo=combo;
		}
		else if(combo==4 && lastSavedCombo!=combo)
		{
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			
			Instantiate (combo3Prefab);
			
			ptWhiteScreen.Play(true);
			GameObject multiplText;
			multiplText = Instantiate(multipl3DTextPrefab, multPos, Quaternion.identity) as GameObject;
			
			multiplText.transform.GetChild(0).GetComponent<TextMesh>().text="3";
			scoreShowScr.curScore+=3;
			
			Instantiate (add3Prefab, addBornPoint, Quaternion.identity);
			
			camAnimator.enabled=true;
			
			lastSavedCombo=combo;
		}
		else if(combo==5 && lastSavedCombo!=combo)
		{
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			
			Instantiate (combo4Prefab);
			
			ptWhiteScreen.Play(true);
			GameObject multiplText;
			multiplText = Instantiate(multipl3DTextPrefab, multPos, Quaternion.identity) as GameObject;
			
			multiplText.transform.GetChild(0).GetComponent<TextMesh>().text="4";
			scoreShowScr.curScore+=4;
			
			Instantiate (add4Prefab, addBornPoint, Quaternion.identity);
			
			camAnimator.enabled=true;
			
			lastSavedCombo=combo;
		}
		else if(combo==6 && lastSavedCombo!=combo)
		{
			Destroy(GameObject.Find("Multiplier3DForTargets(Clone)"));
			
			Instantiate (combo5Prefab);
			
			ptWhiteScreen.Play(true);
			GameObject multiplText;
			multiplText = Instantiate(multipl3DTextPrefab, multPos, Quaternion.identity) as GameObject;
			
			multiplText.transform.GetChild(0).GetComponent<TextMesh>().text="5";
			scoreShowScr.curScore+=5;
			
			Instantiate (add5Prefab, addBornPoint, Quaternion.identity);
			
			camAnimator.enabled=true;
			
			lastSavedCombo=combo;
		}
	}
	
	
	private float delay=2.5f;
	private float nextIteration;
	
	void Update () {
	
		InstComboText();
		
		// nextIteration starts at 0, so the first frame logs, and each log pushes the next one 2.5
		// seconds ahead.
		if (Time.time > nextIteration) {
			            
		print("Combo: " + combo);
			nextIteration = Time.time + delay;
		}
	}
}
