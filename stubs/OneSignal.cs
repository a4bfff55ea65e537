// Stand-in for the OneSignal push notifications plug-in: Init records the registration.
using UnityEngine;

public class OneSignal
{
    public static int initCount;

    public static void Init(string appId, string googleProjectNumber)
    {
        initCount++;
        Engine.Report("push registered " + appId);
    }

    public static void Reset() { initCount = 0; }
}
