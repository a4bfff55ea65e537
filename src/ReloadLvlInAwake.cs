using UnityEngine;

public class ReloadLvlInAwake : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	void Update () {
	}
}
