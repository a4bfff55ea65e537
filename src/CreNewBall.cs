/*
 * Spawns balls at a fixed point with a small sideways push: once on the first Update, and again
 * whenever ImpulseController raises createNewBall after a throw. CreateBall clears that flag after
 * spawning, so one raised flag yields one ball.
 */
using UnityEngine;




public class CreNewBall : MonoBehaviour 
{

	public GameObject mainCam;

	public GameObject ballPrefab;

	private ImpulseController impulseControllerAcces;


	private Vector3 bornPos;


	private bool isInitCompl = false;


	private float ballForce = 0.3f;

	// Use this for initialization
	void Start () 
	{
		impulseControllerAcces = mainCam.GetComponent<ImpulseController>();

		bornPos = new Vector3(-3.931653f, 1.377001f, 15.53052f);
	}


	public void CreateBall()
	{
		if (impulseControllerAcces.createNewBall == true)
		{
			// Each axis gets a random rotation of 0–90 degrees, so respawned balls do not all face
			// the same way; the first ball from Init has no rotation.
			float rotatingPropRand1 = Random.Range(0f, 90f);
			float rotatingPropRand2 = Random.Range(0f, 90f);
			float rotatingPropRand3 = Random.Range(0f, 90f);

			Vector3 newRotation = new Vector3(rotatingPropRand1, rotatingPropRand2 , rotatingPropRand3); 
			
			GameObject newBall = Instantiate(ballPrefab, bornPos, Quaternion.Euler(newRotation)) as GameObject;

			// An impulse of 0.3 along +x, applied at the ball's own position, nudges it sideways
			// without adding torque.
			newBall.rigidbody.AddForceAtPosition(new Vector3(ballForce, 0, 0), newBall.transform.position, ForceMode.Impulse);

			impulseControllerAcces.createNewBall = false;
		}
	}

	private void Init()
	{
		if (isInitCompl == false)
		{
			GameObject newBall = Instantiate(ballPrefab, bornPos, Quaternion.identity) as GameObject;
			
			newBall.rigidbody.AddForceAtPosition(new Vector3(ballForce, 0, 0), newBall.transform.position, ForceMode.Impulse);

			// Setting this stops Init from spawning again on later frames.
			isInitCompl = true;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		Init();

		CreateBall();
	}
}
