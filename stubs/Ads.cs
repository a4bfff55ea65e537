// Stand-in for the AdMob banner plug-in (AdMobBotBanner: shows no ad, records whether the banner shows) and the
// quit-with-interstitial script (QuitScriptCarnival: shows no ad and quits the application).
using UnityEngine;

public class AdMobBotBanner : MonoBehaviour
{
    public bool isShowing;
    void Awake() { DontDestroyOnLoad(gameObject); }
    public void ShowBanner() { isShowing = true; Engine.Report("banner shown"); }
    public void HideBanner() { isShowing = false; Engine.Report("banner hidden"); }
}

public class QuitScriptCarnival : MonoBehaviour
{
    public void ShowInterstitialOnQuit() { Application.Quit(); }
}
