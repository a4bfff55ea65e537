// Stand-in for the OneSignal push notifications plug-in: Init records the registration.
using UnityEngine;

public class OneSignal
{
    public static int initCount;
    public static string appId, googleProjectNumber;

    public static void Init(string appId, string googleProjectNumber)
    {
        initCount++; OneSignal.appId = appId; OneSignal.googleProjectNumber = googleProjectNumber;
        Engine.Report("push registered " + appId);
    }

    public static void Reset() { initCount = 0; appId = googleProjectNumber = null; }
}
