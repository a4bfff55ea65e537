/*
 * Drives the menu through Run command strings and checks the text they return, the loaded scene
 * and the saved PlayerPrefs. Each test starts from a named scene, and BackToMenu returns to
 * MainMenu, so a menu start can be repeated with prefs changed in between. Timed checks rely on
 * the waits adding up within a test, so inserting or changing a wait shifts every later check.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MainMenuTests : Play
{
    /// <summary>
    /// Expected output of every button that opens the game's store page: the word url, a space,
    /// then the address.
    /// </summary>
    const string RateUrl = "url https://play.google.com/store/apps/details?id=com.examplestudio.smashthetargethitgame";

    /// <summary>
    /// Counts literal occurrences; Regex.Escape stops dots and question marks from acting as
    /// patterns, so Count("a.b", ".") is 1, not 3.
    /// </summary>
    static int Count(string text, string part) => Regex.Matches(text, Regex.Escape(part)).Count;

    /// <summary>From TargetsCrusher the back key brings MainMenu: a new start of the menu with the prefs kept.</summary>
    static string BackToMenu()
    {
        var s = Run("key Escape");
        // Polls in 0.025 s steps, at most 40 steps (about one second), and collects every step's
        // output for the caller.
        for (int i = 0; i < 40 && Application.loadedLevelName != "MainMenu"; i++) s += Run("wait 0.025");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        return s;
    }

    /// <summary>
    /// German has no texts of its own here, so it expects the English ones; the expected labels
    /// follow the order of the label names, so HighScoreLbl shows SCORES and TargetSmasherLbl CRUSH
    /// BOARD.
    /// </summary>
    [Theory]
    [InlineData("English", "TIN SHOT 2|TIN SHOT MINI|SCORES|CRUSH BOARD", "If you enjoy")]
    [InlineData("Russian", "БАНКИ 2|БАНКИ МИНИ|РЕЗУЛЬТАТЫ|ДРОБИЛКА", "Если вам понравился")]
    [InlineData("Ukrainian", "БАНКИ 2|БАНКИ МІНІ|РЕЗУЛЬТАТИ|ДРОБИЛКА", "Якщо вам сподобався")]
    [InlineData("German", "TIN SHOT 2|TIN SHOT MINI|SCORES|CRUSH BOARD", "If you enjoy")]
    public void J2_MenuLabelsAndRateTextFollowThePhonesLanguage(string language, string labels, string rateText)
    {
        Start();
        // The language is set before any time passes, and the 5 s wait lets the menu finish
        // starting before its labels are read.
        Run($"lang {language}", "wait 5");
        Assert.Equal(labels, string.Join("|", new[] { "TinShot2Lbl", "TinShotMiniLbl", "HighScoreLbl", "TargetSmasherLbl" }.Select(l => Get<UILabel>(l).text)));
        // The pop-up text is read 0.55 s after the press, a delay J7 shows is enough.
        Assert.Contains("dialog Rate Us: " + rateText, Run("call LikeUsBtn LikeUsBtn.LikeUsButton", "wait 0.55"));
        NoErrors();
    }

    [Fact]
    public void J3_PlayOpensTheDifficultyPanelAndEachDifficultyLoadsTargetsCrusher()
    {
        Start("MainMenu");
        Assert.Equal("play DifficultyPanel forward\n", Run("call TargetSmasherBtn MainMenuButtons.PlayButton"));
        Assert.Equal("play DifficultyPanel back\n", Run("call CloseDifficultyBtn MainMenuButtons.CloseDifficultyButton"));
        // Clicks on GearBtn alternate forward and back, so the gear panel remembers whether it is
        // open.
        Assert.Equal("play GearPanel forward\nplay GearPanel back\nplay GearPanel forward\n", Run("click GearBtn", "click GearBtn", "click GearBtn"));
        var modes = new[] { ("EasyBtn", "PlayEasyMode"), ("MediumBtn", "PlayMediumMode"), ("HardBtn", "PlayHardMode") };
        for (int i = 0; i < modes.Length; i++)
        {
            Run("call TargetSmasherBtn MainMenuButtons.PlayButton");
            // Easy, Medium and Hard store DifficultyLvl 1, 2 and 3, hence i + 1; BackToMenu gives
            // a fresh menu before the next mode.
            Assert.Contains("load TargetsCrusher", Run($"call {modes[i].Item1} MainMenuButtons.{modes[i].Item2}"));
            Assert.Equal("TargetsCrusher", Application.loadedLevelName);
            Assert.Equal(i + 1, PlayerPrefs.GetInt("DifficultyLvl"));
            BackToMenu();
        }
        NoErrors();
    }

    /// <summary>
    /// Only a saved 0 starts with sound off; a missing key or 1 starts with it on.
    /// </summary>
    [Theory]
    [InlineData(-1, true)] // no saved choice
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void J4_BothSoundButtonsToggleFromTheSavedChoice(int saved, bool on)
    {
        // Starting in TargetsCrusher lets the pref be set before the menu loads and reads it.
        Start("TargetsCrusher");
        if (saved >= 0) Run($"set SoundOn {saved}");
        BackToMenu();
        Run("wait 0.05");
        // The shared listener volume and one button's icon pair (suffix "" or "2") must agree with
        // state, with the off icon always the opposite of the on icon.
        void Check(bool state, string icons)
        {
            Assert.Equal(state ? 1f : 0f, AudioListener.volume);
            Assert.Equal(state, Find("SoundOnIcon" + icons).activeSelf);
            Assert.Equal(!state, Find("SoundOffIcon" + icons).activeSelf);
        }
        Check(on, "");
        Check(on, "2");
        // Each button is pressed twice, flipping to !on and back, and after every press the volume
        // and SoundOn follow, so both buttons drive one setting while each keeps its own icons.
        foreach (var (button, icons) in new[] { ("SoundButton SoundBtnScript.SoundBtn", ""), ("SoundBtn SoundBtn.SondBtn", "2") })
            foreach (var state in new[] { !on, on })
            {
                Run("call " + button);
                Check(state, icons);
                Assert.Equal(state ? 1 : 0, PlayerPrefs.GetInt("SoundOn"));
            }
        NoErrors();
    }

    [Fact]
    public void J5_BackKeyLoadsTheMenuOnceElsewhereAndQuitsOnIt()
    {
        Start("TargetsCrusherGameOver");
        // Two presses come first; at 0.6 s the scene has not changed yet, so the load is delayed.
        var s = Run("key Escape", "key Escape", "wait 0.6");
        Assert.Equal("TargetsCrusherGameOver", Application.loadedLevelName);
        s += Run("wait 0.15", "wait 1");
        // By 1.75 s MainMenu has loaded exactly once: the second press queued no second load, and
        // neither press quit.
        Assert.Equal(1, Count(s, "load MainMenu"));
        Assert.DoesNotContain("quit", s);
        // On the menu the back key quits at once, and the scene stays MainMenu.
        Assert.Equal("quit\n", Run("key Escape"));
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Start("MainMenu");
        Assert.Equal("quit\n", Run("call QuitBtnTopLeft QuitBtnTopLeft.ExitGame"));
        NoErrors();
    }

    [Fact]
    public void J6_LinkButtonsOpenTheirPages()
    {
        Start("MainMenu");
        Assert.Equal(RateUrl + "\n", Run("call GoToGamePageBtn GoToGamePageBtn.GoToGamePage"));
        Assert.Equal("url https://sites.google.com/view/examplestudio/privacy-policy/smash-the-target\n", Run("call PrivacyPolicyBtn PrivacyPolicyBtn.GoToPolicyPage"));
        Assert.Equal("url https://play.google.com/store/apps/details?id=com.ExamplePartner.StreetGunner\n", Run("call PlayInMyGamesBtn PlayInMyGamesBtn.OpenURL"));
        Assert.Equal("url https://play.google.com/store/apps/details?id=com.Company.ExamplePartner\n", Run("call PlayInMyGamesBtn PlayInMyGamesBtn.PlayBasketballFrenzy"));
        // UnlockNew10Lvls opens nothing; it only sets UnlockNewLevels1 to 1.
        Assert.Equal("", Run("call PlayInMyGamesBtn PlayInMyGamesBtn.UnlockNew10Lvls"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockNewLevels1"));
        // Presses at 0 and 0.3 s show nothing by 0.6 s, then one opening each by 0.75 and 1.05 s,
        // so each press opens the developer page once after a delay between 0.6 and 0.75 s.
        Assert.Equal("", Run("call MyGamesBtn MyGamesBtn.MoreGamesButton", "wait 0.3", "call MyGamesBtn MyGamesBtn.MoreGamesButton", "wait 0.3"));
        const string more = "url https://play.google.com/store/apps/developer?id=Example+Studio\n";
        Assert.Equal(more, Run("wait 0.15"));
        Assert.Equal(more, Run("wait 0.3"));
        Assert.False(PlayerPrefs.HasKey("RateIsComplete"));
        // Unlike LikeUsButton, LikeUs_Btn opens the store page and marks the rating done without a
        // pop-up.
        Assert.Equal(RateUrl + "\n", Run("call LikeUsBtn LikeUsBtn.LikeUs_Btn"));
        Assert.Equal(1, PlayerPrefs.GetInt("RateIsComplete"));
        NoErrors();
    }

    [Fact]
    public void J7_RateButtonShowsThePopUpAndRatedIsStored()
    {
        Start("MainMenu");
        // The pop-up is not yet open 0.45 s after the press but is by 0.55 s.
        Assert.Equal("", Run("call LikeUsBtn LikeUsBtn.LikeUsButton", "wait 0.45"));
        Assert.Contains("dialog Rate Us", Run("wait 0.1"));
        // A second press while the first answer is pending opens a second pop-up; only RATED stores the choice.
        Assert.Contains("dialog Rate Us", Run("call LikeUsBtn LikeUsBtn.LikeUsButton", "wait 0.55"));
        Run("answer REMIND");
        Assert.False(PlayerPrefs.HasKey("RateIsComplete"));
        // REMIND leaves RateIsComplete unset; RATED opens the store page and stores 1.
        Assert.Equal(RateUrl + "\n", Run("answer RATED"));
        Assert.Equal(1, PlayerPrefs.GetInt("RateIsComplete"));
        // Once both pop-ups are answered, a further answer finds no dialog.
        Assert.Equal("no dialog is open\n", Run("answer RATED"));
        NoErrors();
    }

    [Fact]
    public void J7_StartsShowThePopUpFromTheThirdAboutOneInThreeUntilRated()
    {
        Start("TargetsCrusher");
        // A fixed seed makes the one-in-three draws repeat, so the expected range holds on every
        // run.
        UnityEngine.Random.Seed(7);
        // Menu starts (each with CountOfPlays set to `before` first, when given); returns how many showed the pop-up.
        int Prompts(int starts, int before = -1)
        {
            int shown = 0;
            for (int i = 0; i < starts; i++)
            {
                if (before >= 0) Run($"set CountOfPlays {before}");
                BackToMenu();
                // No pop-up may show in the first 0.7 s of a menu start; the next 0.2 s is where
                // one is looked for.
                Assert.DoesNotContain("dialog", Run("wait 0.7"));
                if (Run("wait 0.2").Contains("dialog Rate Us"))
                {
                    shown++;
                    // DECLINED and REMIND alternate; neither opens anything or stores
                    // RateIsComplete.
                    Assert.Equal("", Run(i % 2 == 0 ? "answer DECLINED" : "answer REMIND"));
                }
                // Loading TargetsCrusher again makes the next BackToMenu a new menu start.
                Run("call HardBtn MainMenuButtons.PlayHardMode");
            }
            return shown;
        }
        Assert.Equal(0, Prompts(1)); // no saved count: the first start
        // Each start adds one to CountOfPlays (none gives 1, 1 gives 2), so presetting 1 makes
        // every loop a second start.
        Assert.Equal(1, PlayerPrefs.GetInt("CountOfPlays"));
        Assert.Equal(0, Prompts(12, 1)); // second starts
        Assert.Equal(2, PlayerPrefs.GetInt("CountOfPlays"));
        // With 2 preset every loop is a third start; 60 of them at about one in three expect about
        // 20, and 12..28 allows for the draws.
        Assert.InRange(Prompts(60, 2), 12, 28); // third starts
        Assert.False(PlayerPrefs.HasKey("RateIsComplete"));
        Run("set RateIsComplete 1");
        Assert.Equal(0, Prompts(12, 2));
        NoErrors();
    }

    [Fact]
    public void J8_HelpersMoveScaleRotateShowAndRemoveTheirTargets()
    {
        Start("MainMenu");
        // Maps the z angle into -180..180, so an angle just below 360 compares as a small
        // negative, as Lamp's -16 needs.
        float Z(string o) => Mathf.Repeat(Find(o).transform.eulerAngles.z + 180, 360) - 180;
        void Near(float expected, float actual, float within = 0.05f) => Assert.InRange(actual, expected - within, expected + within);
        // The waits add up, so checks fall at 0.975, 1.975, 3.475, 4.975, 5.575, 5.975, 6.975 and
        // 11.975 s after the menu starts.
        Run("wait 0.975");
        Near(1.3f, Find("Logo").transform.localScale.x, 0.01f);
        // Logo scales only in x and y; z stays exactly 1.
        Near(1f, Find("Logo").transform.localScale.z, 0);
        Run("wait 1");
        Near(1f, Find("Logo").transform.localScale.y, 0.01f);
        Near(180, Z("Gear"), 3);
        Run("wait 1.5");
        Near(-16, Z("Lamp"), 0.1f);
        Run("wait 1.5");
        Near(90, Z("Gear"), 3); // the loop turns on past a full turn
        Assert.NotNull(Find("Hint"));
        Run("wait 0.6");
        // Hint is removed between 4.975 and 5.575 s.
        Assert.Null(Find("Hint"));
        Run("wait 0.4");
        Near(6, Find("Cloud").transform.position.x); // movePoint -4 in the parent's space, parent at 10
        Run("wait 1");
        Near(0, Z("Lamp"), 0.1f);
        Run("wait 5");
        Near(10, Find("Cloud").transform.position.x); // the ping-pong came back
        // A click plays the tap sound named after the clicked button.
        Assert.Equal("sound tap on TargetSmasherBtn\n", Run("click TargetSmasherBtn"));
        Run("call MoreLevelsBtn ActivateAnotherGO.Activator");
        Assert.True(Find("MoreLevelsPanel").activeSelf);
        Run("call CloseMoreLevelsBtn ActivateAnotherGO.Diactivator");
        Assert.False(Find("MoreLevelsPanel").activeSelf);
        NoErrors();
    }

    [Fact]
    public void J8_MoverPassesEveryEaseAndLoopNameAndEndsAtItsPointInTheParentsSpace()
    {
        Start("MainMenu");
        var clouds = Find("Clouds");
        // With Clouds scaled by 2, a mover's end point depends on the parent's scale as well as
        // its position.
        clouds.transform.localScale = new Vector3(2, 2, 2);
        var eases = (iTweenMoveTweener.EaseType[])Enum.GetValues(typeof(iTweenMoveTweener.EaseType));
        var movers = eases.Select((e, i) =>
        {
            var go = new GameObject("Mover" + i);
            go.transform.SetParent(clouds.transform, false);
            var m = go.AddComponent<iTweenMoveTweener>();
            // i % 3 walks through the first three LoopType values in order, so the eases are
            // spread across all three loop types; moveTime 1 means once-only movers end after 1 s.
            m.easeType = e; m.loopType = (iTweenMoveTweener.LoopType)(i % 3); m.moveTime = 1; m.movePoint = new Vector3(1, -2, 0);
            return m;
        }).ToList();
        // At 0.5 s every mover's iTween has started and must carry the enum names unchanged as its
        // ease and loop strings.
        Run("wait 0.5");
        foreach (var m in movers)
        {
            var t = m.GetComponent<iTween>();
            Assert.Equal(m.easeType.ToString(), t.easeType);
            Assert.Equal(m.loopType.ToString(), t.loopType);
        }
        // At 1.05 s once-only tweens have ended, each placed exactly on its end point whatever its
        // ease, and their iTween component removed.
        Run("wait 0.55");
        foreach (var m in movers.Where(m => m.loopType == iTweenMoveTweener.LoopType.none))
        {
            // (12, 1, 0) is movePoint (1, -2, 0) carried through the scaled Clouds transform; 1e-4
            // allows only float rounding.
            Assert.True(Vector3.Distance(new Vector3(12, 1, 0), m.transform.position) < 1e-4f, m.easeType + " " + m.transform.position);
            Assert.Null(m.GetComponent<iTween>());
        }
        NoErrors();
    }
}
