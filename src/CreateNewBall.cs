/*
 * Spawns a ball from the given prefab at one fixed spawn point and gives it an instant push along
 * +X. The four public methods differ only in the push strength they use, so the caller picks both
 * the method and the matching prefab.
 */
using UnityEngine;

public class CreateNewBall : MonoBehaviour {

	static Vector3 ballBornPos = new Vector3(-3.931653f, 1.377001f, 15.53052f);
	
	/// <summary>
	/// Impulse sizes along +X. With ForceMode.Impulse the same value gives a lighter ball a higher
	/// starting speed.
	/// </summary>
	static float whiteBallForce = 0.1f; 
	static float brawnBallForce = 0.5f;  
	static float greenBallForce = 0.3f; 
	static float lastBallForce = 0.3f; 

	public static void CreateWhiteBall(GameObject whiteBallPrefab){

		GameObject go = Instantiate(whiteBallPrefab, ballBornPos, Quaternion.identity) as GameObject;
		// The force is applied at the ball's own position, so it adds no spin.
		go.rigidbody.AddForceAtPosition(new Vector3(whiteBallForce, 0f, 0f), go.transform.position, ForceMode.Impulse);

	}

	public static void CreateBrowneBall(GameObject brownBallPrefab){

		GameObject go = Instantiate(brownBallPrefab, ballBornPos, Quaternion.identity) as GameObject;
		go.rigidbody.AddForceAtPosition(new Vector3(brawnBallForce, 0f, 0f), go.transform.position, ForceMode.Impulse);

	}

	public static void CreateGreenBall(GameObject greenBallPrefab){

		GameObject go = Instantiate(greenBallPrefab, ballBornPos, Quaternion.identity) as GameObject;
		go.rigidbody.AddForceAtPosition(new Vector3(greenBallForce, 0f, 0f), go.transform.position, ForceMode.Impulse);

	}

	public static void CreateLastBall(GameObject lastBallPrefab){
		
		GameObject go = Instantiate(lastBallPrefab, ballBornPos, Quaternion.identity) as GameObject;
		go.rigidbody.AddForceAtPosition(new Vector3(lastBallForce, 0f, 0f), go.transform.position, ForceMode.Impulse);
		
	}

}
