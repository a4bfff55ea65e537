/*
 * Hands quitting to QuitScriptCarnival on the _QuitGameController object, which must exist in the
 * scene.
 */
using UnityEngine;

public class QuitBtnTopLeft : MonoBehaviour 
{

	public void ExitGame()
    {
        GameObject.Find("_QuitGameController").GetComponent<QuitScriptCarnival>().ShowInterstitialOnQuit();
    }

}
