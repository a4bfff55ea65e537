// The TinShot2 scene (cans) and its game-over menu. The level parts that CansInstantiateScript builds are prefabs;
// the parts a level adds besides cans and boxes (pendulums, planes, mechanisms, rails, the red ball) are tagged
// Shadow, the tag whose objects StartNextLevel clears with the old level.
using UnityEngine;

public static partial class Scenes
{
    static void TinShot2()
    {
        Common();
        var cam = MainCamera(new Vector3(0, 4.34234f, 0)).gameObject;
        // GameController lives on the camera, and its mainCamAnimator is the camera's own
        // Animator.
        var gc = Add<GameController>(cam);
        gc.mainCamAnimator = Add<Animator>(cam);
        Audio(cam);
        gc.applauseSound = Clip("applause");
        var bic = Add<BallImpulseController>(Obj("BallImpulseController"));
        bic.gameController = gc;
        // The impulse controller and GameController hold references to each other.
        gc.ballImpulseController = bic;

        // An object without a parent becomes a prefab through Engine.MakePrefab; one with a parent
        // stays a plain child, as MechanismGate and MovingPlane do.
        GameObject Prefab(string name, string tag = "Untagged", GameObject parent = null, Vector3 pos = default)
        {
            var p = Obj(name, pos, parent);
            p.tag = tag;
            return parent ? p : Engine.MakePrefab(p);
        }
        // Gives the object a rigid body and a box collider, and makes the body kinematic when
        // asked.
        GameObject Body(GameObject go, bool kinematic = false)
        {
            Add<Rigidbody>(go).isKinematic = kinematic;
            Add<BoxCollider>(go);
            return go;
        }
        ParticleRenderer Fx(string name)
        {
            var p = Prefab(name);
            // These effects get 1 s before DestroyAfterTime removes them.
            Add<DestroyAfterTime>(p).time = 1f;
            return Add<ParticleRenderer>(p);
        }
        // The three effects are made once and shared by every can script below.
        ParticleRenderer smoke = Fx("Smoke"), expl = Fx("Explosion"), sparks = Fx("Sparks");
        var explSound = Clip("explosion");
        // Adds the hit handling: smoke, three can-hit clips, the wall-hit clip and an AudioSource.
        GameObject Contact(GameObject go)
        {
            var c = Add<ContactToCanAndExterior>(go);
            c.smokePrefab = smoke.transform;
            c.hitCanSound1 = Clip("hitCan1");
            c.hitCanSound2 = Clip("hitCan2");
            c.hitCanSound3 = Clip("hitCan3");
            c.hitWallSound = Clip("hitWall");
            Audio(go);
            return go;
        }
        GameObject Can(string name, string tag = "Can", GameObject parent = null, bool kinematic = false)
        {
            var c = Body(Prefab(name, tag, parent), kinematic);
            // Audio adds an AudioSource only when there is none, so the Contact call that follows
            // reuses this one.
            Audio(c);
            // Only tag Can gets Contact here, so the SpecialCan and CanDanger cans have none.
            return tag == "Can" ? Contact(c) : c;
        }
        GameObject RedCan(string name, GameObject parent = null)
        {
            var c = Can(name, "Can", parent);
            // The child order matters: Part(0) is RedCanModel and Part(1) is the hidden
            // ExplodedRedCanModel.
            Add<MeshRenderer>(Obj("RedCanModel", c));
            Add<MeshRenderer>(Obj("ExplodedRedCanModel", c)).enabled = false;
            return c;
        }
        GameObject Part(int i, GameObject c) => c.transform.GetChild(i).gameObject;
        GameObject GreenCan(string name, GameObject parent = null)
        {
            var c = Can(name, "Can", parent);
            var s = Add<GreenCanScript>(c);
            (s.smokePrefab, s.explPrefab, s.sparksPrefab, s.explSound) = (smoke, expl, sparks, explSound);
            return c;
        }
        GameObject WoodBox(string name)
        {
            // Wood boxes get Contact directly, even though their tag is WoodBox, not Can.
            var b = Contact(Body(Prefab(name, "WoodBox")));
            Add<MeshRenderer>(Obj("Model", b));
            return b;
        }
        GameObject Pendulum(string name, Vector3 pos)
        {
            // A pendulum is a Shadow-tagged prefab whose child Weight carries the rigid body.
            var p = Prefab(name, "Shadow", null, pos);
            Body(Obj("Weight", p));
            return p;
        }
        // A machine is a bare Shadow-tagged prefab; the lines below add what some of them need.
        GameObject Machine(string name) => Prefab(name, "Shadow");

        var cis = Add<CansInstantiateScript>(Obj("CansInstantiate"));
        cis.gameController = gc;
        cis.ballImpulseController = bic;
        // CansInstantiateScript and GameController also point at each other.
        gc.canInstantScr = cis;
        cis.blueCan = Can("CanBlue");
        cis.greenCan = GreenCan("CanGreen");
        cis.redCan = RedCan("CanRed");
        // The red can's explosion script gets its two model children by index, in the order RedCan
        // made them.
        var ex = Add<ExplosionCanScriptTinShot2>(cis.redCan);
        (ex.redCan, ex.explodedRedCan, ex.exposionPrefab, ex.sparksPrefab, ex.explSound) = (Part(0, cis.redCan), Part(1, cis.redCan), expl, sparks, explSound);
        cis.greenCanSpecial = Can("CanGreenSpecial", "SpecialCan");
        var g2 = Add<GreenCanScript2Spec>(cis.greenCanSpecial);
        (g2.smokePrefab, g2.explPrefab, g2.sparksPrefab, g2.explSound) = (smoke, expl, sparks, explSound);
        // The second special green can and the danger can are built kinematic; the danger can
        // keeps its own CanDanger tag.
        cis.greenCanSpecial2 = Can("CanGreenSpecial2", "SpecialCan", null, true);
        var g3 = Add<GreenCanScript3Spec>(cis.greenCanSpecial2);
        (g3.smokePrefab, g3.explPrefab, g3.sparksPrefab, g3.explSound) = (smoke, expl, sparks, explSound);
        cis.canDanger = Can("CanDanger", "CanDanger", null, true);
        var cd = Add<CanDangerScript>(cis.canDanger);
        (cd.smokePrefab, cd.explPrefab, cd.sparksPrefab, cd.explSound) = (smoke, expl, sparks, explSound);
        cis.woodBox1 = WoodBox("WoodBox1");
        cis.woodBox2 = WoodBox("WoodBox2");
        cis.woodBox3 = WoodBox("WoodBox3");

        // Machines: a pendulum, one that carries a can, a small one; planes; the mechanisms that carry a can.
        cis.mayatnik = Pendulum("Mayatnik", new Vector3(-6, 14, 62));
        cis.mayatnikWithCan = Pendulum("MayatnikWithCan", new Vector3(6, 14, 62));
        // This can is a child of the pendulum prefab, so it is not a prefab of its own.
        Can("CanOnMayatnik", "Can", cis.mayatnikWithCan);
        // default puts the small pendulum at the origin.
        cis.mayatnikSmall = Pendulum("MayatnikSmall", default);
        cis.plane1 = Machine("Plane1");
        cis.plane2 = Machine("Plane2");
        cis.plane3 = Machine("Plane3");
        // Plane3's Animator starts disabled.
        Add<Animator>(cis.plane3).enabled = false;
        cis.plane4 = Machine("Plane4");
        cis.plane5 = Machine("Plane5");
        // Level 44's platforms: each clone travels to the point that SetMovePoint gives it.
        Add<iTweenMoveTweener>(cis.plane4).moveTime = 3f;
        // Plane4 and Plane5 each take 3 s for their move.
        Add<iTweenMoveTweener>(cis.plane5).moveTime = 3f;
        cis.mechanism1RedCan = Machine("Mechanism1RedCan");
        // This red can sits inside the mechanism and gets RedCanSpecialScr, with the same two
        // model parts as the free red can.
        var redSpecial = RedCan("CanRedSpecial", cis.mechanism1RedCan);
        var rs = Add<RedCanSpecialScr>(redSpecial);
        (rs.redCan, rs.explodedRedCan, rs.smokePrefab, rs.explPrefab, rs.sparksPrefab, rs.explSound) = (Part(0, redSpecial), Part(1, redSpecial), smoke, expl, sparks, explSound);
        // MechanismGate is a kinematic body inside the mechanism, handed to the red can's script
        // as unlockKinemTarget.
        rs.unlockKinemTarget = Body(Prefab("MechanismGate", "Untagged", cis.mechanism1RedCan), true);
        cis.mechanism1GreenCanRight = Machine("Mechanism1GreenCanRight");
        GreenCan("CanGreenOnMechanism", cis.mechanism1GreenCanRight);
        cis.transporter = Machine("Transporter");
        cis.transporter2 = Machine("Transporter2");
        cis.ballRails = Machine("BallRails");
        cis.electrButtons = Machine("ElectrButtons");
        cis.redBall = Machine("RedBallSphere");
        // The red ball is a kinematic rigid body with a sphere collider.
        Add<Rigidbody>(cis.redBall).isKinematic = true;
        Add<SphereCollider>(cis.redBall);

        // The ball lockers: the first starts the moving plane that lifts its can, the second the animator of Plane3.
        cis.mechanismInputBall = Machine("MechanismInputBall");
        cis.mechanismInputBall2 = Machine("MechanismInputBall2");
        // Each locker is a trigger box inside its machine; child 0, RedBlick, starts active and
        // child 1, GreenBlick, inactive, which is the order Part uses below.
        GameObject Locker(string name, GameObject machine)
        {
            var l = Prefab(name, "Untagged", machine);
            Add<BoxCollider>(l).isTrigger = true;
            Audio(l);
            Obj("RedBlick", l);
            Obj("GreenBlick", l, false);
            return l;
        }
        var lock1 = Add<MachineLockerColliderScript>(Locker("Locker", cis.mechanismInputBall));
        (lock1.redBlick, lock1.greenBlick, lock1.unlockSound) = (Part(0, lock1.gameObject), Part(1, lock1.gameObject), Clip("unlock"));
        var lock2 = Add<MachineLockerCollScript2>(Locker("Locker2", cis.mechanismInputBall2));
        (lock2.redBlick, lock2.greenBlick, lock2.unlockSound) = (Part(0, lock2.gameObject), Part(1, lock2.gameObject), Clip("unlock"));
        // The lift plane sits inside the first input machine; its disabled tweener is set to
        // movePoint (0, 6, 0) over 3 s, and it carries its own can.
        var movingPlane = Prefab("MovingPlane", "Untagged", cis.mechanismInputBall);
        var lift = Add<iTweenMoveTweener>(movingPlane);
        (lift.movePoint, lift.moveTime, lift.enabled) = (new Vector3(0, 6, 0), 3f, false);
        Can("CanOnMovingPlane", "Can", movingPlane);

        // Lights, the two signs, the fades.
        Light Lamp(string name) => Add<Light>(Obj(name, new Vector3(0, 20, 50)));
        // All three lights are placed at (0, 20, 50); cis keeps the directional light and the
        // first spot, while the game-over script gets both spots.
        cis.dirLight = Lamp("DirectionalLight").gameObject;
        var spot1 = Lamp("SpotLight1");
        var spot2 = Lamp("SpotLight2");
        cis.spotLight1 = spot1.gameObject;
        // Signs are kinematic bodies with SignRigidbodyActivator; both are at y -1.58 and z
        // 63.449, about 6 apart in x.
        GameObject Sign(string name, Vector3 pos)
        {
            var s = Body(Obj(name, pos), true);
            Add<SignRigidbodyActivator>(s);
            return s;
        }
        cis.signDanger = Sign("SignDanger", new Vector3(-6, -1.58f, 63.44909f));
        cis.signArrow = Sign("SignArrow", new Vector3(0.06f, -1.58f, 63.44909f));
        // Of the three fades, the next-level and game-over tweens go to GameController and the
        // reload fade goes to CansInstantiateScript.
        gc.fadeScreenNextLvlPT = Add<UIPlayTween>(Obj("FadeScreenNextLvl"));
        cis.blackScrReloadLvl = Add<UIPlayTween>(Obj("BlackScreenReloadLvl"));
        gc.fadeScreenGameOverPT = Add<UIPlayTween>(Obj("FadeScreenGameOver"));
        var gameOver = Add<GameOverTinShot2Script>(Obj("GameOverTinShot2"));
        (gameOver.spotLight1, gameOver.spotLight2, gameOver.gameController) = (spot1, spot2, gc);
        // The game-over fade ends in GameOver once it has played forward (its time is 1 s).
        gc.fadeScreenGameOverPT.onPlay = forward => { if (forward) gameOver.Invoke("GameOver", 1f); };

        // The multiplier block starts hidden; shown, it slides to its place, and again from its start at each raise.
        var block = Obj("MultiplierBlock", null, false);
        // The position is set after Obj because the overload that makes an inactive object takes
        // no position; movePoint (7, 13, 40) lies 3 to the left of it.
        block.transform.localPosition = new Vector3(10, 13, 40);
        Add<TextMesh>(block);
        Add<ShowMultiplierTinShot2>(block).gameController = gc;
        var slide = Add<iTweenMoveTweener>(block);
        (slide.movePoint, slide.moveTime) = (new Vector3(7, 13, 40), 0.5f);
        gc.multiplBlockPref = block;
        // showMultilierScr is read back with GetComponent from the component just added.
        gc.showMultilierScr = block.GetComponent<ShowMultiplierTinShot2>();

        // The ball counter, the balls and the floor that takes what falls.
        var rest = Obj("RestOfBalls", new Vector3(-9, 12, 40));
        // The counter text and the two ball markers are children of RestOfBalls at (-9, 12, 40).
        gc.text3DCountOfShootins = Add<TextMesh>(Obj("CountOfShootings", rest));
        gc.ball3DScore = Obj("Ball3DScore", rest);
        gc.lastBall3DScore = Obj("LastBall3DScore", rest);
        // Each ball prefab is tagged Ball and gets a rigid body, a sphere collider and
        // StayBallAtLevelBugTinShot2.
        GameObject Ball(string name)
        {
            var b = Prefab(name, "Ball");
            Add<Rigidbody>(b);
            Add<SphereCollider>(b);
            Add<StayBallAtLevelBugTinShot2>(b);
            return b;
        }
        (gc.whiteBallPrefab, gc.greenBallPrefab, gc.brownBallPrefab, gc.lastBallPrefab) = (Ball("BallWhite"), Ball("BallGreen"), Ball("BallBrown"), Ball("BallLast"));
        // The floor's collider is 400 by 1 by 400, 6 below the origin, and its
        // CanDestroyTriggerTinShot2 gets both controllers.
        var floor = Obj("CanDestroyTrigger", new Vector3(0, -6, 60));
        Add<BoxCollider>(floor).size = new Vector3(400, 1, 400);
        var trigger = Add<CanDestroyTriggerTinShot2>(floor);
        (trigger.gameCtrl, trigger.ballImpulseCtrl) = (gc, bic);
        // Contact is added before the tag is set; the 400 by 80 collider stands at z 95.
        var wall = Contact(Obj("Wall", new Vector3(0, 10, 95)));
        wall.tag = "Exterior";
        Add<BoxCollider>(wall).size = new Vector3(400, 80, 1); // sky above it

        // Score, buttons and the classic multiplier display.
        var score = Add<ScoreLbl>(Obj("ScoreLbl", new Vector3(9, 12, 40)));
        // Each assignment inside Add stores the child in the ScoreLbl field and gives it a
        // TextMesh in one step.
        Add<TextMesh>(score.pointsTextGO = Obj("PointsText", score.gameObject));
        Add<TextMesh>(score.pointsNumTextGO = Obj("PointsNumText", score.gameObject));
        Add<PauseBtnTinShot2>(Obj("PauseBtn")).gameCtrl = gc;
        Add<ReloadBtnTinShot2>(Obj("ReloadBtn"));
        Add<BackToMMenuBtnScript>(Obj("MenuBtn"));
        // Multiplier3D is a prefab with its text, an AudioSource and the multiplier clip;
        // ShowMultiplierBlockClassic, on its own object, points at it.
        var m3d = Prefab("Multiplier3D");
        Add<TextMesh>(m3d);
        Audio(m3d);
        Add<ShowMultiplierClassic>(m3d).sound = Clip("multiplier");
        Add<ShowMultiplierBlockClassic>(Obj("ShowMultiplierBlockClassic")).multiplBlock3DPref = m3d;
    }

    static void GameOverMenu()
    {
        Common();
        MainCamera(new Vector3(0, 1, -10));
        // Play again uses the same ReloadBtnTinShot2 component as the in-game reload button.
        Add<ReloadBtnTinShot2>(Obj("PlayAgainBtn"));
        Add<BackToMMenuBtn>(Obj("MainMenuBtn"));
    }
}
