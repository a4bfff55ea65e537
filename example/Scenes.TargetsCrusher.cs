// The TargetsCrusher scene (boards) and its game-over scene.
using UnityEngine;

public static partial class Scenes
{
    static void TargetsCrusher()
    {
        Common();
        MainCamera(new Vector3(0, 4.34234f, 0));
    }

    static void TargetsCrusherGameOver()
    {
        Common();
    }
}
