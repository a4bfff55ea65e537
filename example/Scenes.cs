// The scenes, built in code as the game's scenes hold them: each builder makes the objects with the names and tags
// the scripts look up and wires the project's components as the scene would. Prefabs are plain objects kept out of
// the scene (Engine.MakePrefab).
using System;
using UnityEngine;

public static partial class Scenes
{
    public const string First = "Loading";

    public static void Register()
    {
        GooglePlayManager.RegisterLeaderBoard("leaderboard_easy_mode", "YOUR_LEADERBOARD_ID_EASY");
        GooglePlayManager.RegisterLeaderBoard("leaderboard_medium_mode", "YOUR_LEADERBOARD_ID_MEDIUM");
        GooglePlayManager.RegisterLeaderBoard("leaderboard_hard_mode", "YOUR_LEADERBOARD_ID_HARD");
        Engine.RegisterScene("Loading", Loading);
        Engine.RegisterScene("MainMenu", MainMenu);
        Engine.RegisterScene("TargetsCrusher", TargetsCrusher);
        Engine.RegisterScene("TargetsCrusherGameOver", TargetsCrusherGameOver);
        Engine.RegisterScene("TinShot2", TinShot2);
        Engine.RegisterScene("GameOverMenu", GameOverMenu);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent) go.transform.SetParent(parent.transform, false);
        if (!active) go.SetActive(false);
        return go;
    }

    static GameObject Obj(string name, Vector3 position, GameObject parent = null)
    {
        var go = Obj(name, parent);
        go.transform.localPosition = position;
        return go;
    }

    static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

    static AudioSource Audio(GameObject go) => go.GetComponent<AudioSource>() ?? go.AddComponent<AudioSource>();

    static AudioClip Clip(string name) => new AudioClip(name);

    /// <summary>Objects the game finds by name from every scene; kept across loads once made.</summary>
    static void Common()
    {
        if (!GameObject.Find("my_AdMobController")) Add<AdMobBotBanner>(Obj("my_AdMobController"));
        if (!GameObject.Find("my_GPServicesController")) Add<my_GooglePlayServices>(Obj("my_GPServicesController"));
        if (!GameObject.Find("MainMenuBtnsCtrl")) Add<MainMenuBtnsController>(Obj("MainMenuBtnsCtrl"));
        Add<QuitBtn>(Obj("QuitBtn"));
    }

    static Camera MainCamera(Vector3 position)
    {
        var cam = Obj("Main Camera", position);
        cam.tag = "MainCamera";
        return Add<Camera>(cam);
    }

    static void Loading()
    {
        var ctrl = Add<MainMenuBtnsController>(Obj("MainMenuBtnsCtrl"));
        Common();
        MainCamera(Vector3.zero);
        Add<AsyncLevelLoader>(Obj("AsyncLevelLoader")).mainMenuBtnsController = ctrl;
        Add<OneSignalInit>(Obj("OneSignalInit"));
    }
}
