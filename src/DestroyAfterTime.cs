using UnityEngine;


public class DestroyAfterTime : MonoBehaviour 
{

	public float time;


	private void DestroyCurObject()
	{
		Destroy (gameObject);
	}


	// Update is called once per frame
	void Update () 
	{
		// The earliest of these scheduled calls removes the object time seconds after its first
		// frame.
		Invoke( "DestroyCurObject", time);

	}
}
