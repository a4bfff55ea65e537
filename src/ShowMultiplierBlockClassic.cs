/*
 * Spawns a multiplier block prefab at a fixed position when "StartMultipShowing" becomes 1 and
 * destroys it when the flag returns to 0.
 */
using UnityEngine;

public class ShowMultiplierBlockClassic : MonoBehaviour {
	 public GameObject multiplBlock3DPref;

	private Vector3 multPos = new Vector3 (12.90011f, 18.35382f, 89.5f);

	/// <summary>
	/// True while no block is spawned, so each flag change acts only once.
	/// </summary>
	private bool startInst =  true;

	void Start () {
	}

	void Update() {

		if(PlayerPrefs.GetInt("StartMultipShowing") == 1 && startInst){

			 Instantiate(multiplBlock3DPref, multPos, Quaternion.identity);
			startInst = false;

		}else if(PlayerPrefs.GetInt("StartMultipShowing") == 0 && !startInst){

			// Finds the spawned copy by Unity's default clone name, so this depends on the prefab
			// being named Multiplier3D.
			Destroy(GameObject.Find("Multiplier3D(Clone)"));
			startInst = true;
		}

	}



}
