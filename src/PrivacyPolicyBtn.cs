/*
 * Opens the privacy policy web page through Application.OpenURL when GoToPolicyPage is called.
 */
using UnityEngine;

public class PrivacyPolicyBtn : MonoBehaviour {

    public void GoToPolicyPage()
    {
        Application.OpenURL("https://sites.google.com/view/examplestudio/privacy-policy/smash-the-target");
    }
}
