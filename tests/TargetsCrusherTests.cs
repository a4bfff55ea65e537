/*
 * Drives the TargetsCrusher game through scripted text commands and checks what follows: objects
 * in the scene, score, clock text, stored PlayerPrefs and the text log that Run returns. Each test
 * starts a scene or picks a difficulty through Game, then uses Throw, waits and trigger hits to
 * move play forward. UntilTimeUp runs the clock out, so a test can check what happens at the end
 * of a round. Many checks depend on the game's own timing: Time.time is scaled game time, and the
 * tests expect timeScale to be 2.4 while playing. The thrown ball is addressed as "Ball(Clone)#1"
 * once the next ball has spawned.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TargetsCrusherTests : Play
{
    /// <summary>
    /// Every new ball appears at this point, as J9 asserts, and Aim measures throw directions from
    /// it.
    /// </summary>
    static readonly Vector3 Spawn = new Vector3(-3.931653f, 1.377001f, 15.53052f);
    /// <summary>
    /// Indexed directly by difficulty 1 to 3, so the empty first entry keeps the numbers aligned;
    /// for example, Game(2) builds "call MediumBtn MainMenuButtons.PlayMediumMode".
    /// </summary>
    static readonly string[] Modes = { "", "Easy", "Medium", "Hard" };
    /// <summary>
    /// Presses the leaderboard button on the game-over screen; what it logs depends on the sign-in
    /// state, as the SignIn tests and J14 show.
    /// </summary>
    const string Board = "call LeaderBoardBtn ShowLeaderBoardButtons.SHOWLEADERBOARD_TARGETSMASHER";

    /// <summary>Picks the difficulty in the menu (a fresh one unless told) and runs the game's first frames.</summary>
    static void Game(int difficulty, bool fresh = true)
    {
        // Pass fresh as false when the main menu is already loaded, for example after
        // BackToMenuBtn in J14, so the stored PlayerPrefs and connection state set earlier carry
        // over.
        if (fresh) Start("MainMenu");
        // The 0.05 wait lets the level load and run the frames that spawn the first ball and the
        // first target.
        Run($"call {Modes[difficulty]}Btn MainMenuButtons.Play{Modes[difficulty]}Mode", "wait 0.05");
    }

    /// <summary>Throws the waiting ball up the middle; the thrown ball, Ball(Clone)#1, touches what is given, then falls out.</summary>
    static string Throw(params string[] touches) =>
        Run(new[] { "down Ball(Clone)", "up 640 500" }.Concat(touches.Select(t => t + " Ball(Clone)#1"))
            .Concat(new[] { "hit BallDestrTrigger Ball(Clone)#1", "wait 0.05" }).ToArray());

    /// <summary>
    /// Expected velocity for a throw released at screen (x, y): take the world point 65 units out
    /// from the camera, subtract Spawn, add 1.4 to y and scale to length 90; for example, Aim(640,
    /// 500) is checked against the first ball in J9.
    /// </summary>
    static Vector3 Aim(float x, float y)
    {
        var d = Camera.main.ScreenToWorldPoint(new Vector3(x, y, 65)) - Spawn;
        // Without this lift the expected direction differs slightly from the game's, and the 1e-3
        // tolerance in Near would fail.
        d.y += 1.4f;
        return 90 * d.normalized;
    }

    /// <summary>
    /// Physics velocities will not match exactly, so this compares the length of the difference
    /// against 0.001 and prints both vectors when it fails.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 1e-3f, $"{expected} != {actual}");
    /// <summary>
    /// Builds a new list on each call, so a count reflects the scene at the moment of the call.
    /// </summary>
    static List<GameObject> All(string name) => Engine.SceneObjects.Where(o => o.name == name).ToList();
    static int Score => Get<ScoreShow>("Main Camera").curScore;
    /// <summary>
    /// The text has the form "00:SS", which is why callers read the seconds with Substring(3); for
    /// example, "00:60" gives 60.
    /// </summary>
    static string Clock => Get<TextMesh>("TimeText").text;

    static string UntilTimeUp()
    {
        // Waits one second less than the clock shows in a single step, then polls every 0.025
        // until TimeIsUpText turns active; for example, "00:50" gives "wait 49". The log is
        // concatenated so callers can look for the time-up sound and leaderboard submissions.
        var r = Run($"wait {int.Parse(Clock.Substring(3)) - 1}");
        while (!Find("TimeIsUpText").activeSelf) r += Run("wait 0.025");
        return r;
    }

    [Fact]
    public void J9_TouchAndReleaseThrowsTheBallAt90TowardTheReleasePointAndBringsTheNext()
    {
        Game(1);
        var first = Find("Ball(Clone)");
        Assert.Equal(Spawn, first.transform.position);
        // Pressing on the waiting ball and releasing mid-screen is what throws it.
        Run("down Ball(Clone)", "up 640 500");
        Near(Aim(640, 500), first.rigidbody.velocity);
        // The thrown ball is still in the scene, so the new ball takes the "#2" label.
        var next = Find("Ball(Clone)#2");
        Assert.Equal(Spawn, next.transform.position);
        // A ball that is not thrown drifts along x at 0.3 instead of resting.
        Near(new Vector3(0.3f, 0, 0), next.rigidbody.velocity);
        // Once the thrown ball is destroyed, the waiting ball answers to "Ball(Clone)" again.
        Run("hit BallDestrTrigger Ball(Clone)#1", "wait 0.05", "down Ball(Clone)", "up 200 650");
        Near(Aim(200, 650), next.rigidbody.velocity);
        // The press at 100,100 starts away from the ball, so releasing at 640,500 must not throw.
        Run("hit BallDestrTrigger Ball(Clone)#1", "wait 0.05", "down 100 100", "up 640 500", "down 640 700", "up 640 700");
        Assert.Single(All("Ball(Clone)")); // neither the wall nor the sky above it throws
        Near(new Vector3(0.3f, 0, 0), Find("Ball(Clone)").rigidbody.velocity);
        NoErrors();
    }

    [Fact]
    public void Throw_IsNotTakenWhilePausedNorAfterTimeIsUp()
    {
        Game(3);
        var ball = Find("Ball(Clone)");
        // The first call pauses; the throw attempted while paused must leave only one ball.
        Run("call PauseBtn PauseBtnScript.SetPauseMode", "down Ball(Clone)", "up 640 500");
        Assert.Single(All("Ball(Clone)"));
        // Calling it a second time resumes play before the clock runs out.
        Run("call PauseBtn PauseBtnScript.SetPauseMode");
        UntilTimeUp();
        Run("down Ball(Clone)", "up 640 500");
        Assert.Single(All("Ball(Clone)"));
        // The ball that was never thrown keeps its idle drift after time is up.
        Near(new Vector3(0.3f, 0, 0), ball.rigidbody.velocity);
        NoErrors();
    }

    [Theory]
    [InlineData(1, 0.6f, 6.5f, 10.5f)]
    [InlineData(2, 0.8f, 5f, 8.5f)]
    [InlineData(3, 1f, 3.5f, 6.5f)]
    public void J10_TargetsComeWithOneOfThirteenMovesAtTheSpeedAndPaceOfTheDifficulty(int difficulty, float speed, float min, float max)
    {
        Game(difficulty);
        var seen = new Dictionary<GameObject, float>();
        // Samples every 0.025 until scaled game time reaches 100 and records when each target is
        // first seen.
        while (Time.time < 100)
        {
            foreach (var t in All("Target(Clone)").Where(t => !seen.ContainsKey(t))) seen[t] = Time.time;
            Run("wait 0.025");
        }
        var times = seen.Values.OrderBy(t => t).ToList();
        // At least 90 / max spawns are required; for example, Easy with max 10.5 needs 8.
        Assert.True(times.Count >= (int)(90 / max), $"{times.Count} targets");
        // Each gap between consecutive spawns must lie in [min, max + 0.07]; the extra 0.07 leaves
        // room for the 0.025 sampling step.
        Assert.All(times.Zip(times.Skip(1), (a, b) => b - a), gap => Assert.InRange(gap, min, max + 0.07f));
        // Builds the allowed controller names TargetMove00 to TargetMove12.
        var controllers = Enumerable.Range(0, 13).Select(i => $"TargetMove{i:00}").ToList();
        Assert.All(seen.Keys, t =>
        {
            var a = t.GetComponent<Animator>();
            Assert.Equal(speed, a.speed);
            Assert.Contains(a.runtimeAnimatorController.name, controllers);
            Assert.True(t.GetComponent<MeshRenderer>().enabled);
        });
        // At least two different controllers must appear over the run, so targets do not all move
        // the same way.
        Assert.True(seen.Keys.Select(t => t.GetComponent<Animator>().runtimeAnimatorController).Distinct().Count() > 1);
        NoErrors();
    }

    [Fact]
    public void J11_ABallOnABoardKnocksItLooseItsZoneScoresAndWhatFallsOffGoes()
    {
        Game(1);
        var board = Find("Target(Clone)");
        // The ball strikes the board and then enters its 3-point zone.
        var r = Throw(touches: new[] { "hit Target(Clone)", "enter 3pointsTrigger" });
        Assert.False(board.GetComponent<Animator>().enabled);
        // The board's animator stops, and the board is pushed away along +z.
        Assert.True(board.rigidbody.velocity.z > 0);
        Assert.Contains("sound boardHit on Target(Clone)", r);
        Assert.NotNull(Find("+3(Clone)"));
        Assert.NotNull(Find("Smoke(Clone)"));
        Assert.Equal(3, Score);
        // The board hits the destroy trigger, and after 4.5 seconds it is gone; Assert.False
        // relies on the destroyed-object bool conversion of UnityEngine.Object.
        Run("hit DestroyTargetTrigger Target(Clone)", "wait 4.5");
        Assert.False(board);
        board = Find("Target(Clone)");
        // The 10-point zone breaks the board into four free, active pieces.
        Throw(touches: new[] { "hit Target(Clone)", "enter 10pointsTrigger" });
        Assert.False(board);
        Assert.Equal(4, All("TargetPiece").Count(p => p.transform.parent == null && p.activeInHierarchy));
        Assert.NotNull(Find("+10(Clone)"));
        // One piece hits each destroy trigger, so two loose pieces remain.
        Run("hit DestroyTargetTrigger TargetPiece", "wait 0.025", "hit BallDestrTrigger TargetPiece", "wait 0.7");
        Assert.Equal(2, All("TargetPiece").Count(p => p.transform.parent == null));
        // The score adds 3 from the first board and 10 from the second.
        Assert.Equal("13", Get<TextMesh>("ScoreText").text);
        Assert.Single(All("Ball(Clone)"));
        NoErrors();
    }

    [Theory]
    [InlineData("2", 2, true)]
    [InlineData("2 3", 3, true)]
    [InlineData("3 5 2", 5, false)]
    [InlineData("10 5", 10, false)]
    public void Zones_TheHighestEnteredAtOnceScoresAndFiveOrTenBreakTheBoard(string zones, int points, bool boardStays)
    {
        Game(2);
        var board = Find("Target(Clone)");
        // The waiting ball enters every listed zone in the same frame; for example, "3 5 2" scores
        // only 5, and the 5 breaks the board.
        Run(zones.Split(' ').Select(z => $"enter {z}pointsTrigger Ball(Clone)").Append("wait 0.025").ToArray());
        Assert.Equal(points, Score);
        // The bool cast is Unity's lifetime check, true while the board is not destroyed.
        Assert.Equal(boardStays, (bool)board);
        // The extra second shows that no later frame also pays for the lower zones.
        Run("wait 1");
        Assert.Equal(points, Score);
        NoErrors();
    }

    [Fact]
    public void J12_BallsThroughComboTriggersRaiseTheComboWithBonusFlashAndShakeAndAMissResetsIt()
    {
        Game(1);
        var cam = Find("Main Camera");
        var combo = cam.GetComponent<ComboScr>();
        // The first ball through the trigger only starts the combo and pays nothing.
        Throw(touches: "enter ComboTrigger");
        Assert.Equal((1, 0), (combo.combo, Score));
        // The second ball raises the combo to 2 and pays 1, with a white flash, a popup and a
        // multiplier label.
        var r = Throw(touches: "enter ComboTrigger");
        Assert.Equal((2, 1), (combo.combo, Score));
        Assert.Contains("play WhiteScreen forward", r);
        Assert.NotNull(Find("Combo1Popup(Clone)"));
        Assert.NotNull(Find("+1(Clone)"));
        Assert.Equal("1", Find("Multiplier3DForTargets(Clone)").GetComponentInChildren<TextMesh>().text);
        Assert.True(cam.GetComponent<Animator>().enabled);
        // Moves the camera off its place so the end of the shake can be seen restoring a fixed
        // position.
        cam.transform.localPosition = new Vector3(0.3f, 4.5f, 0.1f);
        Run("wait 1");
        Assert.False(cam.GetComponent<Animator>().enabled);
        Assert.Equal(new Vector3(0, 4.34234f, 0), cam.transform.position);
        // The third combo pays 2 more, so the score goes from 1 to 3, and the label shows combo
        // minus one.
        Throw(touches: "enter ComboTrigger");
        Assert.Equal((3, 3), (combo.combo, Score));
        Assert.Equal("2", Find("Multiplier3DForTargets(Clone)").GetComponentInChildren<TextMesh>().text);
        // A throw that touches nothing counts as a miss, resets the combo and removes the label.
        Throw();
        Assert.Equal(0, combo.combo);
        Assert.Null(Find("Multiplier3DForTargets(Clone)"));
        NoErrors();
    }

    [Fact]
    public void Combo_CountsEachBallOnceStopsAtSixAndPaysEachStepOnce()
    {
        Game(2);
        var combo = Get<ComboScr>("Main Camera");
        // paid[i] is the running score after the i-th combo ball: step k pays k − 1 up to the cap
        // of 6, so the score reads 0, 0, 1, 3, 6, 10, 15 and then stays at 15.
        int[] paid = { 0, 0, 1, 3, 6, 10, 15, 15, 15 };
        for (int i = 1; i <= 8; i++)
        {
            // Entering the trigger twice still counts the ball only once.
            Throw(touches: new[] { "enter ComboTrigger", "enter ComboTrigger" });
            Assert.Equal((Mathf.Min(i, 6), paid[i]), (combo.combo, Score));
        }
        Throw();
        Throw(touches: "enter ComboTrigger");
        Throw(touches: "enter ComboTrigger");
        // A miss resets the combo; two new steps add 0 and 1, so the score becomes 15 + 1 = 16.
        Assert.Equal((2, 16), (combo.combo, Score));
        NoErrors();
    }

    [Fact]
    public void J13_TheClockCountsRealSecondsTimeCansAddTenAndTimeUpEndsTheGame()
    {
        Game(1);
        float start = Time.time;
        Assert.Equal("00:60", Clock);
        Assert.False(Find("BestScoreOnWall").activeSelf);
        // The clock drops by exactly the seconds waited: "00:60" becomes "00:50".
        Run("wait 10");
        Assert.Equal("00:50", Clock);
        while (!Find("CanAddTime(Clone)")) Run("wait 0.025");
        // The bounds are in scaled game time; at a timeScale of 2.4, 60 and 105.6 correspond to 25
        // and 44 clock seconds.
        Assert.InRange(Time.time - start, 60f - 0.2f, 105.6f);
        string before = Clock;
        // Two hits on the can give two explosion sounds and add 10 seconds each.
        var r = Throw(touches: "hit CanAddTime(Clone)") + Throw(touches: "hit CanAddTime(Clone)");
        Assert.Equal(2, r.Split('\n').Count(l => l.StartsWith("sound canExplosion")));
        Assert.Equal($"00:{int.Parse(before.Substring(3)) + 20}", Clock);
        Run("hit DestroyTargetTrigger CanAddTime(Clone)", "wait 0.05");
        Assert.Null(Find("CanAddTime(Clone)"));
        Throw(touches: new[] { "hit Target(Clone)", "enter 2pointsTrigger" });
        r = UntilTimeUp();
        // The round lasts 60 + 20 = 80 clock seconds, which is 192 in scaled time at 2.4.
        Assert.InRange(Time.time - start, 80 * 2.4f - 0.3f, 80 * 2.4f + 0.1f);
        Assert.Equal("00:0", Clock);
        Assert.Contains("sound timeIsUp on Main Camera", r);
        // The 2 points from the board are stored as the current score when time runs out.
        Assert.Equal(2, PlayerPrefs.GetInt("CurScoreBoardCrush"));
        // The game-over scene loads between 1.4 and 1.5 seconds after time up.
        Run("wait 1.4");
        Assert.Equal("TargetsCrusher", Application.loadedLevelName);
        Run("wait 0.1");
        Assert.Equal("TargetsCrusherGameOver", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void J14_APlayedScoreAboveTheBestBecomesItIsShownAndReachesTheLeaderboardOnceSignedIn()
    {
        Game(2);
        Assert.False(Find("BestScoreOnWall").activeSelf);
        Throw(touches: "enter 5pointsTrigger");
        UntilTimeUp();
        Run("wait 1.5");
        // A round of 5 on Medium becomes the stored best for difficulty 2, and the game-over label
        // shows it.
        Assert.Equal(5, PlayerPrefs.GetInt("BestScoreBoardCrush_Dif2"));
        Assert.Equal("5", Get<UILabel>("MyBestScore").text);
        // While signed out, the button asks to log in; answering YES connects, submits the best
        // and shows the board.
        Assert.Contains("dialog Google Play Games: Log in", Run(Board));
        var r = Run("answer YES");
        Assert.Contains("gp submit leaderboard_medium_mode 5", r);
        Assert.Contains("gp show YOUR_LEADERBOARD_ID_MEDIUM", r);
        // Once signed in, pressing the button only shows the board.
        Assert.Equal("gp show YOUR_LEADERBOARD_ID_MEDIUM\n", Run(Board));
        Run("click BackToMenuBtn", "wait 0.45");
        Game(2, false);
        Assert.Equal("Best: 5", Get<TextMesh>("BestScoreOnWall").text);
        Throw(touches: "enter 10pointsTrigger");
        // While connected, a new best of 10 is submitted at time up without any press.
        Assert.Contains("gp submit leaderboard_medium_mode 10", UntilTimeUp());
        Assert.Equal(10, GooglePlayManager.instance.GetLeaderBoard("YOUR_LEADERBOARD_ID_MEDIUM").GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS).score);
        Run("call BackToMenuBtn BackToMMenuBtn.GoToMainMenu");
        Game(3, false);
        // Hard keeps its own best, which is still 0 here.
        Assert.Equal("Best: 0", Get<TextMesh>("BestScoreOnWall").text);
        NoErrors();
    }

    [Theory]
    [InlineData(1, 0, 5, "gp submit leaderboard_easy_mode 5")]
    [InlineData(3, 0, 5, "gp submit leaderboard_hard_mode 5")]
    [InlineData(1, 9, 9, null)]
    public void BestScore_ChangesAndIsSentOnlyForAHigherScoreOfItsDifficulty(int difficulty, int storedBest, int best, string sent)
    {
        Start("MainMenu");
        // Connects first, so any new best is submitted during time up.
        GooglePlayConnection.instance.connect();
        // Sets Medium's best to 1, so the final check can show that another difficulty's best is
        // left alone.
        Run($"set BestScoreBoardCrush_Dif{difficulty} {storedBest}", "set BestScoreBoardCrush_Dif2 1");
        Game(difficulty, false);
        Assert.Equal($"Best: {storedBest}", Get<TextMesh>("BestScoreOnWall").text);
        Throw(touches: "enter 5pointsTrigger");
        var r = UntilTimeUp();
        Assert.Equal((best, 1), (PlayerPrefs.GetInt($"BestScoreBoardCrush_Dif{difficulty}"), PlayerPrefs.GetInt("BestScoreBoardCrush_Dif2")));
        // The submission line must appear at most once; a stored 9 against a round of 5 sends
        // nothing, so the result is null.
        Assert.Equal(sent, r.Split('\n').SingleOrDefault(l => l.StartsWith("gp submit")));
        NoErrors();
    }

    [Fact]
    public void SignIn_NoOffersToEnableLaterAndYesMeetsTheLocalAndOnlineBests()
    {
        Start("TargetsCrusherGameOver");
        // The stored difficulty is Easy, and there is a local Hard best of 40.
        Run("set DifficultyLvl 1", "set BestScoreBoardCrush_Dif3 40");
        GooglePlayManager.instance.submitScore("leaderboard_easy_mode", 70);
        // Answering NO records IsNeverBtnOn and stays disconnected.
        Run(Board, "answer NO");
        Assert.Equal(1, PlayerPrefs.GetInt("IsNeverBtnOn"));
        Assert.Equal(GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.state);
        // The next press reports that the connection is disabled, and YES then connects anyway.
        Assert.Contains("connection now is disabled", Run(Board));
        // Signing in submits the local Hard best, copies the online Easy score of 70 into the
        // local best, and shows the Easy board.
        var r = Run("answer YES");
        Assert.Contains("gp show YOUR_LEADERBOARD_ID_EASY", r);
        Assert.Contains("gp submit leaderboard_hard_mode 40", r);
        Assert.Equal(70, PlayerPrefs.GetInt("BestScoreBoardCrush_Dif1"));
        Assert.Equal("gp show YOUR_LEADERBOARD_ID_EASY\n", Run(Board));
        NoErrors();
    }

    [Fact]
    public void SignIn_WithNoDifficultyStoredShowsNoBoardAndTheNextLaunchSignsInByItself()
    {
        Start("TargetsCrusherGameOver");
        Assert.Equal("0", Get<UILabel>("MyBestScore").text);
        // With no difficulty stored, signing in connects but shows no board.
        var r = Run(Board, "answer YES", Board);
        Assert.Contains("gp connect", r);
        Assert.DoesNotContain("gp show", r);
        // Destroying the controller and resetting the state stands in for a fresh launch, and
        // returning to the menu then connects again.
        Object.DestroyImmediate(Find("my_GPServicesController"));
        GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
        Assert.Contains("gp connect", Run("click BackToMenuBtn", "wait 1.1"));
        Assert.Equal("MainMenu", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void J15_PauseStopsTheGameResumeRunsIt24TimesReloadRestartsAndMenuLeaves()
    {
        Start("MainMenu");
        // A press right after the load reaches the game after its Starts.
        Assert.Contains("banner shown", Run("call EasyBtn MainMenuButtons.PlayEasyMode", "call PauseBtn PauseBtnScript.SetPauseMode"));
        // Resumes play and lets a second pass before the loop measures the clock.
        Run("call PauseBtn PauseBtnScript.SetPauseMode", "wait 1");
        for (int i = 0; i < 2; i++)
        {
            string clock = Clock;
            Assert.Contains("banner shown", Run("call PauseBtn PauseBtnScript.SetPauseMode"));
            // Pausing stores the flag and sets timeScale to 0, so the clock stays frozen over 5
            // seconds.
            Assert.Equal((1, 0f), (PlayerPrefs.GetInt("isPauseOn"), Time.timeScale));
            Run("wait 5");
            Assert.Equal(clock, Clock);
            Assert.Contains("banner hidden", Run("call PauseBtn PauseBtnScript.SetPauseMode"));
            // Resuming restores timeScale 2.4, and the clock then drops by the 5 seconds waited.
            Assert.Equal((0, 2.4f), (PlayerPrefs.GetInt("isPauseOn"), Time.timeScale));
            Run("wait 5");
            Assert.Equal($"00:{int.Parse(clock.Substring(3)) - 5}", Clock);
        }
        Throw(touches: "enter 3pointsTrigger");
        // Reloading from pause must clear the stored score, the pause flag, the live score and the
        // clock back to "00:60".
        Run("set CurrentScore 7", "call PauseBtn PauseBtnScript.SetPauseMode", "call ReloadBtn ReloadBtnScript.ReloadBtn", "wait 0.05");
        Assert.Equal((0, 0, 0, 2.4f), (PlayerPrefs.GetInt("CurrentScore"), PlayerPrefs.GetInt("isPauseOn"), Score, Time.timeScale));
        Assert.Equal("00:60", Clock);
        Run("call PauseBtn PauseBtnScript.SetPauseMode");
        var r = Run("call BackToMenuBtn BackToMMenuBtn.GoToMainMenu");
        Assert.Contains("banner hidden", r);
        Assert.Contains("load MainMenu", r);
        // The more-games page opens between 0.65 and 0.75 seconds after the press.
        Assert.DoesNotContain("url", Run("call MyGamesBtn MyGamesBtn.MoreGamesButton", "wait 0.65"));
        Assert.Contains("url https://play.google.com/store/apps/developer", Run("wait 0.1"));
        Start("TargetsCrusherGameOver");
        // From the game-over scene, the menu loads between 0.9 and 1.0 seconds after the click.
        Assert.Contains("banner hidden", Run("click BackToMenuBtn", "wait 0.9"));
        Assert.Equal("TargetsCrusherGameOver", Application.loadedLevelName);
        Run("wait 0.1");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        NoErrors();
    }
}
