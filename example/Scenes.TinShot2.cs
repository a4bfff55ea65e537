// The TinShot2 scene (cans) and its game-over menu.
using UnityEngine;

public static partial class Scenes
{
    static void TinShot2()
    {
        Common();
        MainCamera(new Vector3(0, 4.34234f, 0));
    }

    static void GameOverMenu()
    {
        Common();
    }
}
