/*
 * Removes any ball, target board or can that collides with this object, disabling its Animator
 * first.
 */
using UnityEngine;


public class DestroyTargetTrigger : MonoBehaviour 
{



	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Ball" || collision.gameObject.tag == "TargetBoard" || collision.gameObject.tag == "Can")
		{
			collision.gameObject.GetComponent<Animator>().enabled = false;
			Destroy (collision.gameObject);
		}
			
		
		

	}
}
