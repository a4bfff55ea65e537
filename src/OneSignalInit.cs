/*
 * Starts the OneSignal push notification client with an app ID and a Google project number.
 */
using UnityEngine;

public class OneSignalInit : MonoBehaviour {

	void Start () {
		OneSignal.Init ("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER");
	}
}
