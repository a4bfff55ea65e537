/*
 * Handles one moving target board. A ball collision stops its animation, records the contact
 * point, gives it a rigidbody and a push the first time, and spawns smoke. The scoring zones set
 * the _NpointsTrigShot flags, and Update polls AddScore each frame. AddScore credits the highest
 * zone hit to ScoreShow, shows a popup and clears the flags. Hits in the 5 and 10 zones also break
 * the board into its pieces and destroy it.
 */
using UnityEngine;


public class TargetScript : MonoBehaviour 
{

	public Transform targElemContainer;

	public Collider _2pointsTrig;

	public Collider _3pointsTrig;
	
	public Collider _5pointsTrig;
	
	public Collider _10pointsTrig;

	[HideInInspector]
	public bool _2pointsTrigShot = false;

	[HideInInspector]
	public bool _3pointsTrigShot = false;

	[HideInInspector]
	public bool _5pointsTrigShot = false;

	[HideInInspector]
	public bool _10pointsTrigShot = false;

	private MeshRenderer targetMeshRend;

	private Animator animator;

	private ScoreShow scoreShowScr;


	public Transform smokePrefab;
	public Transform add2Prefab;
	public Transform add3Prefab;
	public Transform add5Prefab;
	public Transform add10Prefab;

	private ComboScr comboScr;

	public AudioClip boardHitSound;

	private Vector3 contPoint;
	
	/// <summary>
	/// Fixed spot where the combo bonus popup appears, away from the hit point.
	/// </summary>
	private Vector3 addBornPoint = new Vector3(8.37f, 8.94f, 88f);


	// Use this for initialization
	void Start () 
	{
		scoreShowScr =  GameObject.Find("Main Camera").GetComponent<ScoreShow>();

		comboScr = GameObject.Find("Main Camera").GetComponent<ComboScr>();

		targetMeshRend = gameObject.GetComponent<MeshRenderer>();

		animator = gameObject.GetComponent<Animator>();
	}
	
	

	
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Ball")
		{

			animator.enabled = false;

			// Only the first contact is used for the push, the smoke and the later score popups.
			ContactPoint contact = collision.contacts[0];
			

			contPoint = contact.point;
			
			// The rigidbody is added only on the first hit; later hits just spawn smoke.
			if (!rigidbody)
			{
				gameObject.AddComponent<Rigidbody>();
				
				gameObject.rigidbody.mass = 0.38f;
				
				gameObject.rigidbody.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;

				// Gives mass 0.38 and an impulse of 1.5 along +z at the contact point, so the
				// board tips around the spot that was hit.
				gameObject.rigidbody.AddForceAtPosition(new Vector3(0, 0, 1.5f), contPoint, ForceMode.Impulse);
			}
			// Turns the smoke's up axis toward the surface normal.
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);


			Instantiate( smokePrefab, contPoint,  rot);
			
		}

		
		
	}


	private void AddScore()
	{
		
		// The branches test from low to high, but each one excludes the higher flags, so the
		// highest zone wins: flags for 2 and 5 together score 5, and 10 beats all the others.
		if (_2pointsTrigShot == true && _3pointsTrigShot == false && _5pointsTrigShot == false && _10pointsTrigShot == false)
		{
			scoreShowScr.curScore = (scoreShowScr.curScore + 2);
			

			Instantiate(add2Prefab, contPoint, Quaternion.identity);
			audio.PlayOneShot(boardHitSound);
			// Clearing the flags stops Update from scoring the same hit again on the next frame.
			TriggerReset();
		}
		else if ( (_3pointsTrigShot == true || (_2pointsTrigShot == true && _3pointsTrigShot == true) ) && _5pointsTrigShot == false && _10pointsTrigShot == false)
		{
			
			scoreShowScr.curScore = (scoreShowScr.curScore + 3);
			

			Instantiate(add3Prefab, contPoint, Quaternion.identity);
			audio.PlayOneShot(boardHitSound);
			TriggerReset();
		}
		else if ((_5pointsTrigShot == true || 
		         (_2pointsTrigShot == true && _5pointsTrigShot == true) || 
		         (_3pointsTrigShot == true && _5pointsTrigShot == true) ||
		         (_2pointsTrigShot == true && _3pointsTrigShot == true && _5pointsTrigShot == true)) &&
		         _10pointsTrigShot == false)
		{

			scoreShowScr.curScore = (scoreShowScr.curScore + 5);


			targElemContainer.gameObject.SetActive(true);
		
			targetMeshRend.enabled = false;


			TargElemExpl();


			Instantiate(add5Prefab, contPoint, Quaternion.identity);


			// The extra popup at a combo of 6 here, and at a combo of 5 in the 10-point branch,
			// adds no score in this method.
			if (comboScr.combo == 6)
			{


				Instantiate(add5Prefab, addBornPoint, Quaternion.identity);
			}

			TriggerReset();


			
		}
		else if (_10pointsTrigShot == true || 
		         (_2pointsTrigShot == true && _10pointsTrigShot == true) || 
		         (_3pointsTrigShot == true && _10pointsTrigShot == true) ||
		         (_5pointsTrigShot == true && _10pointsTrigShot == true) ||
		         (_2pointsTrigShot == true && _3pointsTrigShot == true && _10pointsTrigShot == true) ||
		         (_2pointsTrigShot == true && _5pointsTrigShot == true && _10pointsTrigShot == true) ||
		         (_3pointsTrigShot == true && _5pointsTrigShot == true && _10pointsTrigShot == true) ||
		         (_2pointsTrigShot == true && _3pointsTrigShot == true && _5pointsTrigShot == true && _10pointsTrigShot == true) )
		{
			scoreShowScr.curScore = (scoreShowScr.curScore + 10);


			targElemContainer.gameObject.SetActive(true);
			
			targetMeshRend.enabled = false;


			TargElemExpl();
			

			Instantiate(add10Prefab, contPoint, Quaternion.identity);


			if (comboScr.combo == 5)
			{


				Instantiate(add5Prefab, addBornPoint, Quaternion.identity);
			}

			TriggerReset();
		
		}

	}



	private void TriggerReset()
	{
		_2pointsTrigShot = false;
		_3pointsTrigShot = false;
		_5pointsTrigShot = false;
		_10pointsTrigShot = false;
		
		// Also stops the animation, so a scored board no longer moves.
		animator.enabled = false;
	}


	private void PointsTriggersDeactivator()
	{
		_2pointsTrig.gameObject.SetActive(false);
		_3pointsTrig.gameObject.SetActive(false);
		_5pointsTrig.gameObject.SetActive(false);
		_10pointsTrig.gameObject.SetActive(false);
	}


	private void TargElemExpl()
	{
		// Detaching first keeps the pieces alive when the board is destroyed below; each rigidbody
		// within 3.5 units then gets an impulse of 0.8 away from the centre.
		targElemContainer.DetachChildren();
		
		Collider[] collider = Physics.OverlapSphere(transform.position, 3.5f);
		
		foreach (Collider hit in collider) 
		{
			if (hit && hit.rigidbody)
			{
				hit.rigidbody.AddExplosionForce(0.8f, transform.position, 3.5f, 1, ForceMode.Impulse);
			}
		}

		Destroy(gameObject);
	}



	private void AddRigidbody()
	{
		gameObject.AddComponent<Rigidbody>();
	}


	public void DestroyTarget()
	{
		Destroy(gameObject);
	}



	// Update is called once per frame
	void Update () 
	{
		AddScore();
	}		
	
}
