// The TargetsCrusher scene (boards) and its game-over scene.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Sets a public field by its name through reflection, so numbered fields like combo1Prefab to
    /// combo5Prefab and control00 to control12 can be filled in loops.
    /// </summary>
    static void Set(object c, string field, object value) => c.GetType().GetField(field).SetValue(c, value);

    /// <summary>A blank pop-up, marker or effect prefab that removes itself 2 scaled seconds after it shows.</summary>
    static GameObject Effect(string name)
    {
        var go = Engine.MakePrefab(Obj(name));
        Add<DestroyAfterTime>(go).time = 2f;
        return go;
    }

    /// <summary>
    /// A collider of the given size, solid unless trigger is set and tagged Untagged unless a tag
    /// is given.
    /// </summary>
    static GameObject Box(string name, Vector3 position, Vector3 size, GameObject parent = null, string tag = "Untagged", bool trigger = false)
    {
        var go = Obj(name, position, parent);
        go.tag = tag;
        var box = Add<BoxCollider>(go);
        box.size = size;
        box.isTrigger = trigger;
        return go;
    }

    static TextMesh Text(string name, Vector3 position, string text = "") { var t = Add<TextMesh>(Obj(name, position)); t.text = text; return t; }

    static void TargetsCrusher()
    {
        Common();
        var cam = MainCamera(new Vector3(0, 4.34234f, 0)).gameObject;
        Add<ImpulseController>(cam);
        var clock = Add<TimeCount>(cam);
        // TimeCount gets its 3D time text, an inactive TimeIsUpText and the time-up clip.
        clock.time3Dtext = Text("TimeText", new Vector3(-20, 30, 120)).gameObject;
        clock.timeIsUpText = Obj("TimeIsUpText", null, false);
        clock.timeIsUpSound = Clip("timeIsUp");
        Add<ScoreShow>(cam).score3Dtext = Text("ScoreText", new Vector3(20, 30, 120), "0").gameObject;

        // The "+N" markers, the combo pop-ups and the multiplier text with its number in a child.
        var plus = new[] { 1, 2, 3, 4, 5, 10 }.ToDictionary(n => n, n => Effect("+" + n).transform);
        var combo = Add<ComboScr>(cam);
        // For i = 3, combo3Prefab gets the Combo3Popup effect and add3Prefab gets the transform of
        // the +3 marker; +10 goes to the board only.
        for (int i = 1; i <= 5; i++)
        {
            Set(combo, $"combo{i}Prefab", Effect($"Combo{i}Popup"));
            Set(combo, $"add{i}Prefab", plus[i]);
        }
        combo.whiteScreenPanel = Obj("WhiteScreen");
        Add<UIPlayTween>(combo.whiteScreenPanel);
        combo.multipl3DTextPrefab = Engine.MakePrefab(Obj("Multiplier3DForTargets"));
        // The multiplier's TextMesh sits on a child of the prefab.
        Add<TextMesh>(Obj("MultiplierText", combo.multipl3DTextPrefab));

        // The board: its mesh, four zone triggers (2 outermost, 10 innermost), the combo trigger and the pieces
        // it breaks into. The thirteen animator controllers move it; here they play nothing.
        var target = Engine.MakePrefab(Obj("Target", new Vector3(0, 6, 60)));
        target.tag = "TargetBoard";
        Add<BoxCollider>(target).size = new Vector3(4, 4, 0.2f);
        Add<Animator>(target);
        Add<MeshRenderer>(target).enabled = false;
        Audio(target);
        var board = Add<TargetScript>(target);
        // Zone i gets a box of side 4 - i, so the 2, 3, 5 and 10 point triggers are nested squares
        // of side 4, 3, 2 and 1, each 0.2 in front of the board.
        var zones = new[] { 2, 3, 5, 10 }.Select((n, i) =>
        {
            var z = Add<ScoreTriggersScript>(Box(n + "pointsTrigger", new Vector3(0, 0, -0.2f), Vector3.one * (4 - i), target, trigger: true));
            z.targetFull = target;
            return z;
        }).ToArray();
        // Each zone gets the other three colliders in order; for example, the 3 point zone gets
        // the 2, 5 and 10 point ones as trig1, trig2 and trig3.
        for (int i = 0; i < 4; i++)
        {
            var others = zones.Where((z, j) => j != i).Select(z => z.GetComponent<Collider>()).ToArray();
            (zones[i].trig1, zones[i].trig2, zones[i].trig3) = (others[0], others[1], others[2]);
        }
        (board._2pointsTrig, board._3pointsTrig, board._5pointsTrig, board._10pointsTrig) =
            (zones[0].collider, zones[1].collider, zones[2].collider, zones[3].collider);
        // The combo trigger covers the whole board face at z -0.5, in front of the zones, and is
        // tagged ComboBoardTrig.
        Box("ComboTrigger", new Vector3(0, 0, -0.5f), new Vector3(4, 4, 0.2f), target, "ComboBoardTrig", true);
        // The pieces' container starts inactive.
        board.targElemContainer = Obj("TargetElements", target, false).transform;
        for (int i = 0; i < 4; i++)
        {
            // i % 2 * 2 - 1 gives x -1, 1, -1, 1 and i / 2 * 2 - 1 gives y -1, -1, 1, 1, so the
            // four 2 by 2 pieces tile the 4 by 4 board.
            var piece = Box("TargetPiece", new Vector3(i % 2 * 2 - 1, i / 2 * 2 - 1, 0), new Vector3(2, 2, 0.2f), board.targElemContainer.gameObject, "TargetBoard");
            Add<Rigidbody>(piece).mass = 0.1f;
            Add<Animator>(piece);
        }
        board.smokePrefab = Effect("Smoke").transform;
        (board.add2Prefab, board.add3Prefab, board.add5Prefab, board.add10Prefab) = (plus[2], plus[3], plus[5], plus[10]);
        board.boardHitSound = Clip("boardHit");
        var creator = Add<TargetCreator>(cam);
        creator.targetPrefab = target;
        // The :00 format pads the index, so control00 to control12 get TargetMove00 to
        // TargetMove12.
        for (int i = 0; i < 13; i++) Set(creator, $"control{i:00}", new RuntimeAnimatorController($"TargetMove{i:00}"));

        // The time can, launched from below the boards.
        var can = Engine.MakePrefab(Obj("CanAddTime"));
        can.tag = "Can";
        Add<CapsuleCollider>(can);
        Add<Rigidbody>(can);
        Add<Animator>(can);
        Audio(can);
        var canScript = Add<CanAddTimeScript>(can);
        (canScript.smokePrefab, canScript.explPrefab, canScript.sparksPrefab) = (Effect("CanSmoke"), Effect("CanExplosion"), Effect("Sparks"));
        canScript.explSound = Clip("canExplosion");
        Add<CanAddTimeForce>(can);
        // The time can prefab goes to AddTimeCansCreator on the camera.
        Add<AddTimeCansCreator>(cam).canAddTimePrefab = can;

        var camAnimator = Add<Animator>(cam);
        camAnimator.runtimeAnimatorController = new RuntimeAnimatorController("CameraShake");
        // The shake Animator starts disabled, and MainCamAnimatorLocker sits on the same camera.
        camAnimator.enabled = false;
        Add<MainCamAnimatorLocker>(cam);
        Audio(cam);

        // The ball waits at the spawn point; CreNewBall makes it.
        var ball = Engine.MakePrefab(Obj("Ball"));
        ball.tag = "Ball";
        Add<SphereCollider>(ball);
        Add<Rigidbody>(ball);
        Add<Animator>(ball);
        Add<ComboOnBallScr>(ball);
        // CreNewBall gets the camera and the ball prefab.
        var cre = Add<CreNewBall>(Obj("CreNewBall"));
        cre.mainCam = cam;
        cre.ballPrefab = ball;

        // The back wall, with sky above it, and the colliders that take what falls or flies off.
        Box("Wall", new Vector3(0, 0, 130), new Vector3(600, 100, 1), null, "Exterior");
        // Both lower boxes sit 30 below: one at z 140 behind the wall, and one 200 deep at z 60
        // under the row where the boards stand.
        Add<BallDestrTrigger>(Box("BallDestrTrigger", new Vector3(0, -30, 140), new Vector3(600, 40, 10)));
        Add<DestroyTargetTrigger>(Box("DestroyTargetTrigger", new Vector3(0, -30, 60), new Vector3(600, 10, 200)));
        // The best score text sits at z 129, just in front of the wall, which is centred at 130
        // and 1 deep, so its face is at 129.5.
        var best = Text("BestScoreOnWall", new Vector3(0, 40, 129));
        Add<BestScoreOnWall>(best.gameObject).textMesh = best;

        Add<PauseBtnScript>(Obj("PauseBtn"));
        Add<ReloadBtnScript>(Obj("ReloadBtn"));
        Add<BackToMMenuBtn>(Obj("BackToMenuBtn"));
    }

    static void TargetsCrusherGameOver()
    {
        Common();
        var best = Obj("MyBestScore");
        // The label starts at 0, and MyBestScore sits on the same object.
        Add<UILabel>(best).text = "0";
        Add<MyBestScore>(best);
        Add<ShowLeaderBoardButtons>(Obj("LeaderBoardBtn"));
        Add<BackToMMenuBtnScript>(Obj("BackToMenuBtn"));
    }
}
