/*
 * Drives the TinShot2 level game with scripted commands and checks level building, ball counts,
 * throws, scoring, the multiplier and game over. GameController on Main Camera holds the counters
 * that the tests read, such as cansInLevel, countOfShootings and multiplier. The counted cans of a
 * level are the objects tagged Can or SpecialCan, and clearing them all moves the game to the next
 * level. Skip repeats that clear and waits 1.8 per level, so later tests reach level N + 1 with
 * Skip(N). Commands name objects through Host.Label.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TinShot2Tests : Play
{
    static GameController Game => Get<GameController>("Main Camera");
    /// <summary>
    /// The tests treat the last object tagged Ball as the ball currently in play.
    /// </summary>
    static GameObject Ball => GameObject.FindGameObjectsWithTag("Ball").Last();
    /// <summary>
    /// Joins the ordinary and special tags so the result can be compared with cansInLevel.
    /// </summary>
    static GameObject[] Counted() => GameObject.FindGameObjectsWithTag("Can").Concat(GameObject.FindGameObjectsWithTag("SpecialCan")).ToArray();
    static string Text(string name) => Get<TextMesh>(name).text;

    /// <summary>
    /// A 0.1 hold counts as a quick, flat throw; a longer hold turns it into a lob.
    /// </summary>
    static string Throw(string hold = "0.1", string up = "640 400") => Run("down " + Host.Label(Ball), "wait " + hold, "up " + up);
    /// <summary>
    /// Dropping the ball onto the floor trigger costs one ball.
    /// </summary>
    static string Lose() => Run("hit CanDestroyTrigger " + Host.Label(Ball), "wait 0.1");
    /// <summary>Every counted can of the level falls on the floor trigger.</summary>
    static string DropAll() => Run(Counted().Select(c => "hit CanDestroyTrigger " + Host.Label(c)).ToArray());
    /// <summary>
    /// The 1.8 wait covers the 1.6 fade and the 0.1 build that J16 measures.
    /// </summary>
    static void Skip(int levels) { for (int i = 0; i < levels; i++) { DropAll(); Run("wait 1.8"); } }

    [Fact]
    public void J16_Level1AtStartTheNextOne2_8ScaledSecondsAfterTheLastCanWithOneMoreBall()
    {
        Start("TinShot2");
        Run("wait 0.1");
        // Level 1 holds three blue cans.
        Assert.Equal(new[] { "CanBlue(Clone)", "CanBlue(Clone)", "CanBlue(Clone)" }, Counted().Select(c => c.name));
        Assert.Equal(3, Game.cansInLevel);
        Lose();
        // Losing a ball leaves 4 of the starting 5.
        Assert.Equal(4, Game.countOfShootings);
        DropAll();
        // The fade to the next level plays 1.6 seconds after the last can falls.
        Assert.Contains("play FadeScreenNextLvl back", Run("wait 1.6"));
        Assert.Empty(Counted());
        Run("wait 0.1");
        Assert.Equal(4, Counted().Length);
        Assert.Equal(4, Game.cansInLevel);
        // The new level adds one ball, so 4 becomes 5.
        Assert.Equal(5, Game.countOfShootings);
        NoErrors();
    }

    [Fact]
    public void AllLevelsBuildWithTheirCansClearTheOldPartsAndLevel1FollowsLevel45()
    {
        Start("TinShot2");
        Run("wait 0.1");
        var dir = Get<Light>("DirectionalLight");
        for (int level = 1; level <= 45; level++)
        {
            Assert.True(Game.cansInLevel == Counted().Length, $"level {level}: {Game.cansInLevel} counted, {Counted().Length} cans");
            // Only levels 9 and 22 tint the directional light.
            Assert.Equal(level == 9 || level == 22, dir.color != Color.white);
            // Gathers this level's parts before clearing it, so the check after the change can
            // show all of them destroyed.
            var old = new[] { "WoodBox", "CanDanger", "Shadow", "Ball" }.SelectMany(GameObject.FindGameObjectsWithTag).ToList();
            if (level == 44) // its platforms travel to the points the level gives them
            {
                Run("wait 1.8");
                Assert.Equal(new[] { 24.3f, 14.9f, 14.9f }, new[] { "Plane5(Clone)", "Plane4(Clone)", "Plane4(Clone)#2" }.Select(p => Find(p).transform.position.y));
            }
            DropAll();
            Run("wait 1.8");
            Assert.All(old, o => Assert.False(o, o.name + " stayed"));
        }
        // After level 45 the game returns to level 1's three blue cans.
        Assert.Equal(new[] { "CanBlue(Clone)", "CanBlue(Clone)", "CanBlue(Clone)" }, Counted().Select(c => c.name));
        NoErrors();
    }

    [Fact]
    public void BallsStopAt5AndTheLastBallComesWithOneLeft()
    {
        Start("TinShot2");
        Run("wait 0.1");
        Assert.Equal(5, Game.countOfShootings);
        // None of the first four balls is the last-ball model.
        for (int i = 0; i < 4; i++) { Assert.NotEqual("BallLast(Clone)", Ball.name); Lose(); }
        Run("wait 0.5");
        // With one ball left, the last-ball model, its "x1" count and its own score display
        // appear.
        Assert.Equal("BallLast(Clone)", Ball.name);
        Assert.Equal("x1", Text("CountOfShootings"));
        Assert.True(Find("LastBall3DScore").activeSelf);
        Assert.False(Find("Ball3DScore").activeSelf);
        DropAll();
        Run("wait 1.8");
        // Clearing the level adds one ball, so 1 becomes 2, and the ordinary model returns.
        Assert.Equal(2, Game.countOfShootings);
        Assert.NotEqual("BallLast(Clone)", Ball.name);
        NoErrors();
    }

    [Fact]
    public void J17_AQuickThrowFliesAt90ToTheReleasePointAndAThrownBallThatStaysIsLost()
    {
        Start("TinShot2");
        // The throw is ignored, so nothing counts and the ball stays at its spawn point.
        Run("down 100 100", "up 640 400"); // a throw in the game clock's first second
        Assert.Equal(0, Game.countOfShootChoisesInLevel);
        var ball = Ball;
        Assert.True(ball.transform.position == new Vector3(-3.931653f, 1.377001f, 15.53052f));
        // A 0.3 hold still throws flat at speed 90 toward the release point.
        Throw("0.3", "900 500");
        // Computed in the same way as Aim in the TargetsCrusher tests: 65 units out, minus the
        // ball position, plus 1.4 on y.
        var aim = Camera.main.ScreenToWorldPoint(new Vector3(900, 500, 65)) - ball.transform.position + new Vector3(0, 1.4f, 0);
        Assert.Equal(90f, ball.rigidbody.velocity.magnitude, 3);
        Assert.True(Vector3.Angle(aim, ball.rigidbody.velocity) < 0.01f);
        Assert.Equal(1, Game.countOfShootChoisesInLevel);
        // The thrown ball that stays in play is removed between 2.8 and 3.0 seconds after the
        // throw, at the cost of one ball.
        Run("wait 2.8");
        Assert.True(ball);
        Run("wait 0.2");
        Assert.False(ball);
        Assert.Equal(4, Game.countOfShootings);
        Assert.NotNull(Ball);
        Run("down 640 710", "up 640 400"); // a touch on the sky throws nothing
        Assert.Equal(1, Game.countOfShootChoisesInLevel);
        ball = Ball;
        Throw("3", "0 400"); // a lob swiped far sideways is held under 90 degrees
        var v = ball.rigidbody.velocity;
        // The lob's elevation is held at 89 degrees, just under 90.
        Assert.Equal(89f, Mathf.Atan2(v.y, new Vector3(v.x, 0, v.z).magnitude) * Mathf.Rad2Deg, 2);
        NoErrors();
    }

    [Theory]
    [InlineData("0.5", 14)]
    [InlineData("3", 30)]
    public void ALongHoldLobsAt15Plus2ATenthOfASecondUpTo30PlusTheSwipe(string hold, float rise)
    {
        Start("TinShot2");
        Run("wait 0.1", "down 100 100", "wait 0.5", "up 100 100");
        var ball = Ball;
        Throw(hold, "300 500");
        var swipe = Camera.main.ScreenToWorldPoint(new Vector3(300, 500, 65)) - ball.transform.position;
        // The expected elevation is 15 + rise + the angle between the swipe and forward; the rise
        // comes from the hold: 0.5 gives 14 and 3 gives the cap of 30.
        float angle = 15 + rise + Vector3.Angle(swipe, Vector3.forward), rad = angle * Mathf.Deg2Rad;
        var v = ball.rigidbody.velocity;
        float flat = new Vector3(v.x, 0, v.z).magnitude, d = new Vector3(swipe.x, 0, swipe.z).magnitude;
        Assert.Equal(angle, Mathf.Atan2(v.y, flat) * Mathf.Rad2Deg, 2);
        // The expected speed follows v² = R·9.81 / sin 2θ, with R taken as d + swipe.y / tan θ.
        Assert.Equal(Mathf.Sqrt((d + swipe.y / Mathf.Tan(rad)) * 9.81f / Mathf.Sin(2 * rad)), v.magnitude, 2);
        Assert.Equal(1, Game.countOfShootChoisesInLevel);
        NoErrors();
    }

    [Fact]
    public void J18_ACanDownScoresAndCountsDownALostBallCostsABallAndBringsTheNext()
    {
        Start("TinShot2");
        Run("wait 0.1");
        Assert.Equal("Points", Text("PointsText"));
        Assert.Equal("0", Text("PointsNumText"));
        // A can on the floor scores 1 and lowers cansInLevel from 3 to 2.
        Run("hit CanDestroyTrigger CanBlue(Clone)", "wait 0.6");
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentScore"));
        Assert.Equal("1", Text("PointsNumText"));
        Assert.Equal(2, Game.cansInLevel);
        Lose();
        Run("wait 0.5");
        Assert.Equal("x4", Text("CountOfShootings"));
        Assert.Equal(4, Game.countOfShootings);
        Assert.NotNull(Ball);
        NoErrors();
    }

    [Fact]
    public void J19_AClearWithOneThrowRaisesTheMultiplierWithItsBlockBackAtItsStartAndMoreThrowsResetIt()
    {
        Start("TinShot2");
        Run("wait 0.1");
        // Throws the given number of balls and loses each one, then drops every can and waits.
        string Clear(int throws, string wait) { for (int i = 0; i < throws; i++) { Throw(); Lose(); } DropAll(); return Run("wait " + wait); }
        var block = Find("MultiplierBlock");
        // Clearing with one throw plays applause and raises the multiplier to 2.
        Assert.Contains("sound applause on Main Camera", Clear(1, "1.8"));
        Assert.Equal(2, Game.multiplier);
        Assert.True(block.activeSelf);
        Run("wait 0.5");
        Assert.Equal("2", Text("MultiplierBlock"));
        Assert.True(new Vector3(7, 13, 40) == block.transform.position);
        // The shorter wait catches the block back at its start at x near 10 before it slides in
        // again.
        Clear(1, "1.45");
        Assert.InRange(block.transform.position.x, 9.9f, 10f); // back at its start, sliding again
        Run("wait 0.3");
        Assert.True(new Vector3(7, 13, 40) == block.transform.position);
        Assert.Equal(3, Game.multiplier);
        // Level 1 pays 3 cans at ×1 and level 2 pays 4 cans at ×2, which gives 11.
        Assert.Equal(3 + 4 * 2, PlayerPrefs.GetInt("CurrentScore"));
        // Clearing with two throws resets the multiplier to 1 and hides the block.
        Clear(2, "1.8");
        Assert.Equal(1, Game.multiplier);
        Assert.False(block.activeSelf);
        NoErrors();
    }

    [Fact]
    public void TheMultiplierStopsAt5AndAClearWithoutThrowsKeepsIt()
    {
        Start("TinShot2");
        Run("wait 0.1");
        for (int i = 0; i < 5; i++) { Throw(); Lose(); Skip(1); }
        Assert.Equal(5, Game.multiplier);
        // A clear with no throw at all keeps the multiplier at 5.
        Skip(1);
        Assert.Equal(5, Game.multiplier);
        Assert.True(Find("MultiplierBlock").activeSelf);
        NoErrors();
    }

    [Fact]
    public void J20_GreenAndRedCansBlastTheirNeighboursSignsFallAndHitsSound()
    {
        Start("TinShot2");
        Run("wait 0.1");
        // Skip(3) reaches level 4, which has the green can.
        Skip(3);
        Lose();
        var near = Find("CanBlue(Clone)#1");
        var far = Find("CanBlue(Clone)#2");
        Assert.Contains("sound explosion on CanGreen(Clone)", Run("hit CanGreen(Clone) " + Host.Label(Ball)));
        Assert.Equal(5, Game.countOfShootings);
        // A green can explodes only once.
        Assert.DoesNotContain("explosion", Run("hit CanGreen(Clone) " + Host.Label(Ball))); // once a can
        Assert.Equal(5, Game.countOfShootings);
        // The blast moves the near neighbour but not the far one.
        Assert.NotEqual(Vector3.zero, near.rigidbody.velocity);
        Assert.Equal(Vector3.zero, far.rigidbody.velocity);
        Assert.Matches("sound hitCan[123] on CanBlue", Run("hit CanBlue(Clone)#3 " + Host.Label(Ball)));
        Assert.Contains("sound hitWall on Wall", Run("hit Wall " + Host.Label(Ball)));
        Assert.NotNull(Find("Smoke(Clone)"));
        // The next level holds the red can, whose blast sets every counted can moving.
        Skip(1);
        var cam = Game.gameObject;
        Run("hit CanRed(Clone) " + Host.Label(Ball));
        Assert.False(Find("RedCanModel").GetComponent<Renderer>().enabled);
        Assert.True(Find("ExplodedRedCanModel").GetComponent<Renderer>().enabled);
        Assert.All(Counted(), c => Assert.NotEqual(Vector3.zero, c.rigidbody.velocity));
        // The camera shake ends between 0.6 and 0.7 seconds, and the camera returns to its fixed
        // local position.
        Assert.True(Game.mainCamAnimator.enabled);
        Run("wait 0.6");
        Assert.True(Game.mainCamAnimator.enabled);
        Run("wait 0.1");
        Assert.False(Game.mainCamAnimator.enabled);
        Assert.Equal(new Vector3(0, 4.34234f, 0), cam.transform.localPosition);
        var sign = Find("SignDanger");
        Run("hit SignDanger " + Host.Label(Ball));
        // A hit sign falls freely, then within 0.9 seconds it becomes kinematic at its resting
        // position.
        Assert.False(sign.rigidbody.isKinematic);
        Run("wait 0.9");
        Assert.True(sign.rigidbody.isKinematic);
        Assert.Equal(new Vector3(-6, -1.58f, 63.44909f), sign.transform.position);
        NoErrors();
    }

    [Fact]
    public void SpecialCansCountOnceAndFreeTheirTargetsAndTheRedBallUnlocksTheMachines()
    {
        Start("TinShot2");
        Run("wait 0.1");
        // Skip(29) reaches level 30 with the red special can.
        Skip(29);
        Run("hit CanRedSpecial " + Host.Label(Ball));
        // The gate is released between 0.1 and 0.2 seconds after the hit.
        Assert.True(Find("MechanismGate").rigidbody.isKinematic);
        Run("wait 0.2");
        Assert.False(Find("MechanismGate").rigidbody.isKinematic);
        Assert.True(Find("ExplodedRedCanModel").GetComponent<Renderer>().enabled);
        Skip(6);
        Lose();
        var special = Find("CanGreenSpecial(Clone)");
        // Two hits on the same special can lower cansInLevel only once.
        Run("hit CanGreenSpecial(Clone) " + Host.Label(Ball), "hit CanGreenSpecial(Clone) " + Host.Label(Ball));
        Assert.Equal((4, 5), (Game.cansInLevel, Game.countOfShootings));
        Run("wait 0.15");
        Assert.False(special);
        var redBall = Find("RedBallSphere(Clone)");
        Run("hit CanGreenSpecial2(Clone) " + Host.Label(Ball), "wait 0.1");
        // The red ball is freed between 0.1 and 0.2 seconds after the second special can is hit,
        // and that can also counts down.
        Assert.True(redBall.rigidbody.isKinematic);
        Run("wait 0.1");
        Assert.False(redBall.rigidbody.isKinematic);
        Assert.Equal(3, Game.cansInLevel);
        // The player's ball in the locker leaves the plane still; only the red ball unlocks it.
        Run("enter Locker " + Host.Label(Ball));
        Assert.False(Find("MovingPlane").GetComponent<iTweenMoveTweener>().enabled);
        Run("enter Locker RedBallSphere(Clone)");
        Assert.True(Find("GreenBlick").activeSelf);
        Assert.False(Find("RedBlick").activeSelf);
        Assert.Contains("sound unlock on Locker", Run("wait 0.2"));
        Run("wait 2");
        // Two seconds after unlocking, the plane has reached its move point.
        Assert.True(Find("MovingPlane").GetComponent<iTweenMoveTweener>().movePoint == Find("MovingPlane").transform.position);
        Skip(1);
        Run("enter Locker2 RedBallSphere(Clone)");
        Assert.True(Find("Plane3(Clone)").GetComponent<Animator>().enabled);
        NoErrors();
    }

    [Fact]
    public void DangerCansFallFreeAfter0_7ScaledSecondsAndOnTheFloorCostABall()
    {
        Start("TinShot2");
        Run("wait 0.1");
        // Skip(38) reaches level 39 with the danger cans.
        Skip(38);
        var danger = Find("CanDanger(Clone)#2");
        Assert.True(danger.rigidbody.isKinematic);
        Run("wait 0.3");
        // A danger can is freed within the next 0.3 seconds.
        Assert.False(danger.rigidbody.isKinematic);
        int score = Game.hitedCansCount;
        Run("hit CanDestroyTrigger CanDanger(Clone)#2");
        // A danger can on the floor counts down the level, costs a ball and still adds to
        // hitedCansCount.
        Assert.Equal((4, 4, score + 1), (Game.cansInLevel, Game.countOfShootings, Game.hitedCansCount));
        NoErrors();
    }

    [Fact]
    public void J21_WithNoBallLeftTheLastOneLostAndTheCansAtRestTheGameEnds()
    {
        Start("TinShot2");
        // Dropping one can leaves a stored score of 1.
        Run("wait 0.1", "hit CanDestroyTrigger CanBlue(Clone)");
        for (int i = 0; i < 4; i++) Lose();
        Assert.Equal("BallLast(Clone)", Ball.name);
        var spot = Get<Light>("SpotLight1");
        var rest = Find("RestOfBalls");
        Throw();
        // Losing the last ball ends the game at once, hiding the banner, fading out and removing
        // every ball.
        var after = Lose();
        Assert.Contains("banner hidden", after);
        Assert.Contains("play FadeScreenGameOver forward", after);
        Assert.True(Game.gameOver);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Ball"));
        // The game-over menu loads within 0.6 seconds.
        Assert.Contains("load GameOverMenu", Run("wait 0.6"));
        Assert.Equal(new Color(0, 0, 0.8f), spot.color);
        Assert.False(rest.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentScore"));
        NoErrors();
    }

    [Theory]
    [InlineData("rest")]
    [InlineData("throw")]
    public void GameOverWaitsForTheCansAtRestOrEndsAtOnceBelowZeroBalls(string end)
    {
        Start("TinShot2");
        Run("wait 0.1");
        // Skip(4) reaches level 5 with the red can, whose blast keeps the cans moving.
        Skip(4);
        for (int i = 0; i < 4; i++) Lose();
        Throw();
        Run("hit CanRed(Clone) " + Host.Label(Ball));
        Lose();
        // While the cans still move, the game does not end within 2 seconds.
        Assert.DoesNotContain("FadeScreenGameOver", Run("wait 2"));
        var extra = Ball;
        // Either the cans settle, or the remaining ball is thrown and lost with the count below
        // zero; both paths must end the game.
        if (end == "rest") Run("rest", "wait 1.1");
        else { Throw(); Lose(); Assert.Equal(-1, Game.countOfShootings); }
        // The game-over fade must play exactly once on either path.
        Assert.Equal(1, Get<UIPlayTween>("FadeScreenGameOver").playCount);
        // After the end, a throw no longer moves any remaining ball.
        if (extra) { Throw(); Assert.Equal(Vector3.zero, extra.rigidbody.velocity); }
        Assert.Contains("load GameOverMenu", Run("wait 0.6"));
        NoErrors();
    }

    [Fact]
    public void J22_PauseStopsThrowsAndNewLevelsAndReloadStartsAgain0_8ScaledSecondsLater()
    {
        Start("TinShot2");
        Run("wait 0.1");
        Assert.Contains("banner shown", Run("call PauseBtn PauseBtnTinShot2.SetPauseMode"));
        Throw();
        // A throw while paused is not counted.
        Assert.Equal(0, Game.countOfShootChoisesInLevel);
        DropAll();
        // While paused, the cleared level does not move on, even after 3 seconds.
        Assert.DoesNotContain("BlackScreenReloadLvl", Run("wait 3"));
        Assert.Contains("banner hidden", Run("call PauseBtn PauseBtnTinShot2.SetPauseMode"));
        // After resuming, the next level starts within 1.7 seconds.
        Assert.Contains("play BlackScreenReloadLvl forward", Run("wait 1.7"));
        Assert.Equal(4, Game.cansInLevel);
        // Reloading waits at least 0.4 seconds and loads the scene before 0.5, which brings back
        // level 1's three cans.
        var reload = Run("call ReloadBtn ReloadBtnTinShot2.ReloadLvl", "wait 0.4");
        Assert.Contains("banner hidden", reload);
        Assert.DoesNotContain("load", reload);
        Assert.Contains("load TinShot2", Run("wait 0.1"));
        Assert.Equal(3, Game.cansInLevel);
        NoErrors();
    }

    [Fact]
    public void J23_TheClassicMultiplierBlockComesOnceAt1AndGoesAt0()
    {
        Start("TinShot2");
        // Stores a multiplier of 4 and sets the show flag before the scene runs.
        Run("set Multiplier 4", "set StartMultipShowing 1");
        // Setting the flag a second time must not create a second block.
        var shown = Run("wait 0.1", "set StartMultipShowing 1", "wait 0.1");
        Assert.Single(Engine.SceneObjects, o => o.name == "Multiplier3D(Clone)");
        Assert.Equal("4", Text("Multiplier3D(Clone)"));
        Assert.Contains("sound multiplier on Multiplier3D(Clone)", shown);
        // Clearing the flag removes the block.
        Run("set StartMultipShowing 0", "wait 0.1");
        Assert.Null(Find("Multiplier3D(Clone)"));
        NoErrors();
    }
}
