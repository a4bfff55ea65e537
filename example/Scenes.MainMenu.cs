// The main menu scene.
using UnityEngine;

public static partial class Scenes
{
    static void MainMenu()
    {
        // Common comes first, so the shared controllers exist before this scene's objects are
        // made.
        Common();
        MainCamera(new Vector3(0, 1, -10));

        // There are two separate sound toggles: SoundButton's icons go to GUIController below,
        // while SoundBtn keeps its own pair.
        var soundButton = Obj("SoundButton", new Vector3(-5, 3, 0));
        Add<SoundBtnScript>(soundButton);
        var soundOn = Obj("SoundOnIcon", soundButton);
        var soundOff = Obj("SoundOffIcon", soundButton);

        var soundButton2 = Obj("SoundBtn", new Vector3(-4, 3, 0));
        var soundBtn = Add<SoundBtn>(soundButton2);
        soundBtn.soundOnIcon = Obj("SoundOnIcon2", soundButton2);
        soundBtn.soundOffIcon = Obj("SoundOffIcon2", soundButton2);

        var difficultyPanel = Obj("DifficultyPanel");
        Add<UIPlayTween>(difficultyPanel);
        // The three difficulty buttons and the close button are children of the panel, each with
        // its own MainMenuButtons.
        foreach (var b in new[] { "EasyBtn", "MediumBtn", "HardBtn", "CloseDifficultyBtn" }) Add<MainMenuButtons>(Obj(b, difficultyPanel));

        var gui = Obj("GUIController");
        var guiController = Add<GUIController>(gui);
        guiController.soundButton = soundButton;
        guiController.soundOnIcon = soundOn;
        guiController.soundOffIcon = soundOff;
        // The third argument, false, makes the pause screen start inactive.
        guiController.blackPauseScreen = Obj("BlackPauseScreen", null, false);
        Add<MainMenuController>(gui).difficultyMenuPanel = difficultyPanel;

        // The four menu buttons slide in once the first loading is complete.
        var moving = Add<StartMainMenuBtnsMoving>(Obj("StartMainMenuBtnsMoving"));
        // Each button starts at x -20 with a disabled TweenPosition from there to x 0 at the same
        // height; the heights 2, 1, 0 and -1 stack the four buttons from the top.
        TweenPosition Button(string name, string label, float y)
        {
            var btn = Obj(name, new Vector3(-20, y, 0));
            Add<UILabel>(Obj(label, btn));
            var tp = Add<TweenPosition>(btn);
            tp.from = new Vector3(-20, y, 0);
            tp.to = new Vector3(0, y, 0);
            tp.enabled = false;
            return tp;
        }
        moving.tpTinShot2Btn = Button("TinShot2Btn", "TinShot2Lbl", 2);
        moving.tpTinShotMiniBtn = Button("TinShotMiniBtn", "TinShotMiniLbl", 1);
        moving.tpTargetSmasherBtn = Button("TargetSmasherBtn", "TargetSmasherLbl", 0);
        moving.tpHighScoreBtn = Button("HighScoreBtn", "HighScoreLbl", -1);
        // Of the four, only the TargetSmasher button gets MainMenuButtons, the tap sound and an
        // AudioSource here.
        Add<MainMenuButtons>(moving.tpTargetSmasherBtn.gameObject);
        Add<PlayNguiBtnSound>(moving.tpTargetSmasherBtn.gameObject).tapSound = Clip("tap");
        Audio(moving.tpTargetSmasherBtn.gameObject);

        var localization = Add<LocalizationMainMenu>(Obj("LocalizationMainMenu"));
        // GameObject.Find finds these labels because the Button calls above already made them
        // under these names; placed before those calls, each lookup would come back null.
        localization.playBtnLbl = GameObject.Find("TinShot2Lbl");
        localization.playTinShotMiniBtnLbl = GameObject.Find("TinShotMiniLbl");
        localization.scoresBtnLbl = GameObject.Find("HighScoreLbl");
        localization.playBoardCrushBtnLbl = GameObject.Find("TargetSmasherLbl");

        Add<QuitBtnTopLeft>(Obj("QuitBtnTopLeft"));
        Add<QuitScriptCarnival>(Obj("_QuitGameController"));
        Add<GoToGamePageBtn>(Obj("GoToGamePageBtn"));
        Add<PrivacyPolicyBtn>(Obj("PrivacyPolicyBtn"));
        Add<MyGamesBtn>(Obj("MyGamesBtn"));
        Add<PlayInMyGamesBtn>(Obj("PlayInMyGamesBtn"));
        Add<LikeUsBtn>(Obj("LikeUsBtn"));

        var gearPanel = Obj("GearPanel");
        var gearBtn = Obj("GearBtn", new Vector3(5, 3, 0));
        // The gear button's script gets the gear panel's UIPlayTween, and RotateGearITween on the
        // same button turns its Gear child with rotTime 4.
        Add<GearRotMainMenuScript>(gearBtn).pt = Add<UIPlayTween>(gearPanel);
        var gear = Obj("Gear", gearBtn);
        var rotateGear = Add<RotateGearITween>(gearBtn);
        rotateGear.target = gear;
        rotateGear.rotTime = 4f;

        // Motion helpers and their targets.
        var logo = Obj("Logo", new Vector3(0, 4, 0));
        Add<iTweenScalePingPong>(logo).target = logo;
        Add<iTweenRotatePingPong>(Obj("Lamp", new Vector3(3, 4, 0)));
        var clouds = Obj("Clouds", new Vector3(10, 5, 0));
        var cloud = Obj("Cloud", clouds);
        var mover = Add<iTweenMoveTweener>(cloud);
        // The cloud's tweener uses movePoint (-4, 0, 0), moveTime 6, ping-pong looping and a
        // linear ease.
        mover.movePoint = new Vector3(-4, 0, 0);
        mover.moveTime = 6f;
        mover.loopType = iTweenMoveTweener.LoopType.pingPong;
        mover.easeType = iTweenMoveTweener.EaseType.linear;
        // MoreLevelsPanel starts inactive; the outer button and the close button inside the panel
        // both name it as targetGO.
        var moreLevels = Obj("MoreLevelsPanel", null, false);
        Add<ActivateAnotherGO>(Obj("MoreLevelsBtn")).targetGO = moreLevels;
        Add<ActivateAnotherGO>(Obj("CloseMoreLevelsBtn", moreLevels)).targetGO = moreLevels;
        // The hint carries a DestroyAfterTime set to 5.
        Add<DestroyAfterTime>(Obj("Hint")).time = 5f;
    }
}
