/*
 * Starts the game in its Loading scene and checks that MainMenu appears between 3.5 and 4.6 s of
 * simulated time, that OneSignal starts once, and that the four menu buttons begin moving only
 * after a short pause.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : Play
{
    [Fact]
    public void J1_PreloadsMainMenuShowsItAfterTheDelayAndMovesTheButtonsIn()
    {
        Start();
        Run("wait 3.45");
        Assert.Equal("Loading", Application.loadedLevelName);
        while (Application.loadedLevelName == "Loading" && Time.time < 5) Run("wait 0.025");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.InRange(Time.time, 3.5f, 4.6f);
        Assert.True(Get<MainMenuBtnsController>("MainMenuBtnsCtrl").isFirstLoadingComplete);
        Assert.Equal(1, OneSignal.initCount);
        var buttons = new[] { "TinShot2Btn", "TinShotMiniBtn", "TargetSmasherBtn", "HighScoreBtn" };
        // At the switch the buttons' position tweens are still off; 0.25 s later all four have
        // started.
        Assert.All(buttons, b => Assert.False(Get<TweenPosition>(b).enabled));
        Run("wait 0.25");
        Assert.All(buttons, b => Assert.True(Get<TweenPosition>(b).enabled));
        NoErrors();
    }
}
