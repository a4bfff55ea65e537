/*
 * While the level timer runs, spawns a target each time the game clock passes the next spawn time.
 * Each target gets one of thirteen animator controllers at random and has its renderer switched
 * on. Its animation speed and the wait until the next spawn come from the DifficultyLvl
 * preference.
 */
using UnityEngine;


public class TargetCreator : MonoBehaviour 
{

	
	public GameObject targetPrefab;
	
	private RuntimeAnimatorController curControl;
	
	public RuntimeAnimatorController control00;
	public RuntimeAnimatorController control01;
	public RuntimeAnimatorController control02;
	public RuntimeAnimatorController control03;
	public RuntimeAnimatorController control04;
	public RuntimeAnimatorController control05;
	public RuntimeAnimatorController control06;
	public RuntimeAnimatorController control07;
	public RuntimeAnimatorController control08;
	public RuntimeAnimatorController control09;
	public RuntimeAnimatorController control10;
	public RuntimeAnimatorController control11;
	public RuntimeAnimatorController control12;
	
	/// <summary>
	/// Starts at 0, so the first target appears as soon as the timer is running.
	/// </summary>
	private float nextTimeIteration;
	
	private float delay;

	private TimeCount timeCount;


	
	
	private void CreateNewTarg()
	{
		if (Time.time > nextTimeIteration)
		{
			
			// The int overload of Range excludes the upper bound, giving 0–12, one value per
			// controller field.
			int randControl = UnityEngine.Random.Range(0, 13);
			
			if (randControl == 0)
			{
				curControl = control00;
			}
			else if (randControl == 1)
			{
				curControl = control01;
			}
			else if (randControl == 2)
			{
				curControl = control02;
			}
			else if (randControl == 3)
			{
				curControl = control03;
			}
			else if (randControl == 4)
			{
				curControl = control04;
			}
			else if (randControl == 5)
			{
				curControl = control05;
			}
			else if (randControl == 6)
			{
				curControl = control06;
			}
			else if (randControl == 7)
			{
				curControl = control07;
			}
			else if (randControl == 8)
			{
				curControl = control08;
			}
			else if (randControl == 9)
			{
				curControl = control09;
			}
			else if (randControl == 10)
			{
				curControl = control10;
			}
			else if (randControl == 11)
			{
				curControl = control11;
			}
			else if (randControl == 12)
			{
				curControl = control12;
			}
			
			
			
			GameObject newTarget = Instantiate(targetPrefab) as GameObject;
			

			newTarget.GetComponent<Animator>().runtimeAnimatorController = curControl;
			newTarget.GetComponent<MeshRenderer>().enabled = true;

			// Higher difficulty plays faster and waits less: level 1 has speed 0.6 and a 6.5–10.5
			// s wait, and level 3 has speed 1 and a 3.5–6.5 s wait. Any other value keeps the
			// prefab's Animator speed and reuses the previous delay, which starts at 0.
			if (PlayerPrefs.GetInt("DifficultyLvl") == 1)
			{

				newTarget.GetComponent<Animator>().speed = 0.6f;
				delay = UnityEngine.Random.Range(6.5f, 10.5f);

			}
			else if (PlayerPrefs.GetInt("DifficultyLvl") == 2)
			{
				newTarget.GetComponent<Animator>().speed = 0.8f;
				delay = UnityEngine.Random.Range(5f, 8.5f);
			
			}
			else if (PlayerPrefs.GetInt("DifficultyLvl") == 3)
			{
			
				newTarget.GetComponent<Animator>().speed = 1f;
				
				delay = UnityEngine.Random.Range(3.5f, 6.5f);
			
			}

			
			// Example: at time 20 on level 2, the next target comes between 25 and 28.5.
			nextTimeIteration = Time.time + delay;
		}
	}


	// Use this for initialization
	void Start () 
	{
		timeCount = gameObject.GetComponent<TimeCount>();
	}

	// Update is called once per frame
	void Update () 
	{

		if (timeCount.startLvlTimeCount == true)
		{
			
			CreateNewTarg();
		}

	}
}
