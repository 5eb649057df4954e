/*
 * Drives each scene through Program.Play with command-line options and captures everything written
 * to the console. Each test then checks the live objects left in Player.objects or the captured
 * screen and load lines. Static game fields and engine state persist between Play calls. xUnit
 * builds a new instance for each test, so the constructor resets the game switches, and loops that
 * change a flag reset it on each pass. Run lengths count 0.02 s frames: --seconds 0 only builds
 * and wakes the scene, and 0.02 runs one frame.
 */
using UnityEngine;
using Xunit;

// The game's static fields and the stand-in's state are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        GameManger.pause = GameManger.stopballmovement = GameManger.stopBrickMove = false;
        GameManger.AccelerationEnable = true;
        BallControl.startMoving = false;
        Menu.Level = 1;
    }

    static string Play(params string[] args)
    {
        var output = new StringWriter();
        // Each call installs a new writer, so the returned text covers only this run.
        Console.SetOut(output);
        Program.Play(args);
        return output.ToString();
    }

    /// <summary>
    /// Returns the first matching component in scene order, or null when the last load left no
    /// object that has one.
    /// </summary>
    static T Find<T>() where T : Component => Player.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    [Fact]
    public void Splash_LoadsSceneModeAfterItsFirstFrame()
    {
        // In one frame the splash requests SceneMode while Time.time is 0. The load at the frame's
        // end replaces the splash, so no Splash remains and the menu scene has been woken but not
        // started.
        Assert.Contains("[0.00s] LoadLevel SceneMode", Play("SceneSplash", "--seconds", "0.02"));
        Assert.Null(Find<Splash>());
        // The Menu's link to the ScreenManager must already be in place after the Awake pass
        // alone.
        Assert.Same(Find<ScreenManager>(), Find<Menu>().ScrManager);
    }

    [Fact]
    public void ScreenManager_PicksFontsAndFractionsByWidthTier()
    {
        // The tier changes between widths 320 and 321 and between 599 and 600. A font's size is
        // read from its asset name, as the part after the underscore.
        foreach (var (screen, fonts, fractions) in new[] {
            ("240x400", "8 8 11", "0.65 0.13"), ("320x480", "11 13 22", "0.65 0.13"), ("321x480", "18 22 32", "0.73 0.13"),
            ("480x854", "18 22 32", "0.73 0.13"), ("599x960", "18 22 32", "0.73 0.13"), ("600x1024", "22 24 32", "0.73 0.12") })
        {
            // Zero seconds means zero frames, so the checked values are the ones set while the
            // scene woke.
            Play("SceneMode", "--screen", screen, "--seconds", "0");
            var manager = Find<ScreenManager>();
            Assert.Equal(fonts, string.Join(" ", new[] { manager.font, manager.font1, manager.font2 }.Select(f => f.name.Split('_')[1])));
            Assert.Equal(fractions, $"{manager.LoginMenuButtonWidth} {manager.LoginMenuButtonHeight}");
            Assert.Same(manager, Find<Menu>().ScrManager);
        }
    }

    [Fact]
    public void ScreenManager_SizesEachButtonType()
    {
        Play("SceneMode", "--screen", "1280x720", "--seconds", "0");
        var manager = Find<ScreenManager>();
        // At 1280x720 the widest tier applies: 467.2 is half of 0.73 × 1280, and 86.4 is 0.12 ×
        // 720, the fractions checked above for width 600.
        Assert.Equal("(0, 0, 467.2, 86.4)", manager.LoginButtonRect(0, 0, 1).ToString());
        // With an x of 20, the width 1240 is 1280 less twice the x, and 43.2 is half of 86.4.
        Assert.Equal("(20, 5, 1240, 43.2)", manager.LoginButtonRect(20, 5, 3).ToString());
        Assert.Equal("(0, 0, 1024, 86.4)", manager.LoginButtonRect(0, 0, 12).ToString());
        Assert.Equal("(0, 0, 268.8, 93.6)", manager.LoginButtonRect(0, 0, 13).ToString());
        Assert.Equal("(0, 0, 1267.2, 144)", manager.LoginButtonRect(0, 0, 14).ToString());
        Assert.Equal("(0, 0, 1267.2, 648)", manager.LoginButtonRect(0, 0, 15).ToString());
        // Type 99, which is not listed above, gives 233.6, a quarter of 0.73 × 1280.
        Assert.Equal("(0, 0, 233.6, 86.4)", manager.LoginButtonRect(0, 0, 99).ToString());
    }

    [Fact]
    public void ScreenManager_RebuildsMenuRectsWhenTheDeviceTurns()
    {
        // 0.1 s is 5 frames; with no turn, StatusRect stays all zero.
        Play("SceneMode", "--seconds", "0.1");
        Assert.Equal("(0, 0, 0, 0)", Find<Menu>().StatusRect.ToString());
        // The screen becomes 1280x720 before frame 2 and the rects follow the new size: 57.6 is
        // 0.08 × 720, and the 64-wide settings button ends at the right edge, since 1216 + 64 =
        // 1280.
        Play("SceneMode", "--rotate", "--seconds", "0.1");
        var menu = Find<Menu>();
        Assert.Equal("(0, 0, 1280, 57.6)", menu.StatusRect.ToString());
        Assert.Equal("(1216, 0, 64, 64)", menu.SettingsRect.ToString());
        Assert.Equal("(1139.2, 0, 64, 64)", menu.HelpRect.ToString());
    }

    [Fact]
    public void GuiRatioFixer_CoversTheScreenWithItsBackground()
    {
        // The inset centres the texture, starting at minus half the screen width and height, and
        // the scale stays 1 in both orientations.
        Play("SceneMode", "--screen", "1280x720", "--seconds", "0.02");
        var background = Find<GUITexture>();
        // Texture names are Resources paths, so these checks need the images in the Resources
        // folder beside the test output; a missing file gives a null texture.
        Assert.Equal("UI/Android/MainMenu_720x1280", background.texture.name);
        Assert.Equal("(-640, -360, 1280, 720)", background.pixelInset.ToString());
        Assert.Equal("(1, 1, 1)", background.transform.localScale.ToString());
        Play("SceneMode", "--screen", "720x1280", "--seconds", "0.02");
        Assert.Equal("(1, 1, 1)", Find<GUITexture>().transform.localScale.ToString());
    }

    [Fact]
    public void GuiRatioFixer_PicksTheBackgroundByScreen()
    {
        // The rows sit on each side of a size rule: 600x1024 gets the 720x1280 image, 599- and
        // 321-wide screens share the 480x800 one, and 480x854 and 320x480 get the iPhone images.
        foreach (var (screen, image) in new[] {
            ("720x1024", "Android/MainMenu_720x1024"), ("800x1280", "Android/MainMenu_800x1280"), ("600x1024", "Android/MainMenu_720x1280"),
            ("480x854", "MainMenuBgIphone5"), ("599x854", "Android/MainMenu_480x800"), ("321x480", "Android/MainMenu_480x800"),
            ("320x480", "MainMenuBgIphone"), ("240x320", "MainMenuBgIphone") })
        {
            Play("SceneMode", "--screen", screen, "--seconds", "0.02");
            Assert.Equal("UI/" + image, Find<GUITexture>().texture.name);
        }
    }

    [Fact]
    public void Loading_AddsADotEachTickThenLoadsScenePlay()
    {
        // The default 5 s, which is 250 frames, gives time for every dot and the load.
        var output = Play("SceneLoading");
        // A screen line is printed only when the drawn list changes, so each time marks a change:
        // a dot is added every 1.10 s (55 frames), and the label is the first item drawn.
        foreach (var (time, text) in new[] { ("0.00", "Loading"), ("1.10", "Loading."), ("2.20", "Loading.."), ("3.30", "Loading...") })
            Assert.Contains($"[{time}s] screen:\n  Label (482.4, 1216, 720, 128) \"{text}\" font Graphics/Fonts/AlfaSlabOne_37\n", output);
        // The load at 3.30 s builds ScenePlay, whose Ball carries the BallControl found
        // afterwards.
        Assert.Contains("[3.30s] LoadLevel ScenePlay", output);
        Assert.NotNull(Find<BallControl>());
    }

    [Fact]
    public void Loading_PicksTheFontByWidthTier()
    {
        foreach (var (screen, font) in new[] { ("240x400", "11"), ("320x480", "16"), ("599x960", "27"), ("600x1024", "37") })
        {
            // Each screen size gets one frame, with widths picked at the edges of each tier.
            Play("SceneLoading", "--screen", screen, "--seconds", "0.02");
            Assert.Equal("Graphics/Fonts/AlfaSlabOne_" + font, Find<Loading>().font.name);
        }
    }

    [Fact]
    public void BallControl_PushesTheBallForwardOnceStarted()
    {
        // The static startMoving is set by reflection before the scene loads. After 1 s (50
        // frames) the ball has moved forward along z and not sideways.
        Play("ScenePlay", "--set", "BallControl.startMoving=true", "--seconds", "1");
        var ball = Find<BallControl>().rigidbody;
        Assert.True(ball.velocity.z > 0 && ball.transform.position.z > 0);
        Assert.Equal(0, ball.transform.position.x);
        // The flag outlives the run, so it is cleared before the second run, which must leave the
        // ball at the origin.
        BallControl.startMoving = false;
        Play("ScenePlay", "--seconds", "1");
        Assert.Equal("(0, 0, 0)", Find<BallControl>().transform.position.ToString());
    }

    [Fact]
    public void BallControl_SteersByTiltPastTheThreshold()
    {
        // Off Android, x tilt steers with its own sign. On Android, y tilt steers with the
        // opposite sign and x tilt is ignored. A tilt of 0.1 stays below the threshold, and
        // turning acceleration off stops steering.
        foreach (var (options, direction) in new[] {
            ("--tilt 0.5,0,0", 1), ("--tilt -0.5,0,0", -1), ("--tilt 0.1,0,0", 0),
            ("--android --tilt 0,0.5,0", -1), ("--android --tilt 0,-0.5,0", 1), ("--android --tilt 0.5,0,0", 0),
            ("--tilt 0.5,0,0 --set GameManger.AccelerationEnable=false", 0) })
        {
            // This is reset on each pass because a --set row leaves the static flag false.
            GameManger.AccelerationEnable = true;
            // The options string is split on spaces into separate arguments; 0.2 s is 10 frames.
            Play(("ScenePlay --seconds 0.2 " + options).Split(' '));
            Assert.Equal(direction, Math.Sign(Find<BallControl>().transform.position.x));
        }
    }

    [Fact]
    public void BallControl_FreezesWhenPausedOrStopped()
    {
        foreach (var flag in new[] { "GameManger.pause=true", "GameManger.stopballmovement=true" })
        {
            GameManger.pause = GameManger.stopballmovement = false;
            // Either flag alone must make the body kinematic. The body then ignores forces and the
            // frame loop does not move it, so the ball stays at the origin despite the start flag,
            // the tilt and 1 s of frames.
            Play("ScenePlay", "--set", "BallControl.startMoving=true", "--set", flag, "--tilt", "0.5,0,0", "--seconds", "1");
            var ball = Find<BallControl>().rigidbody;
            Assert.True(ball.isKinematic);
            Assert.Equal("(0, 0, 0)", ball.transform.position.ToString());
        }
    }

    [Fact]
    public void Bricks_SlideApartAtLevelSeven()
    {
        // In the default 5 s, each brick has moved 10 from the shared start of 78, the left one
        // down and the right one up.
        Play("ScenePlay", "--set", "Menu.Level=7");
        Assert.Equal("(68, 0, 0)", Find<BrickMoveL>().transform.position.ToString());
        Assert.Equal("(88, 0, 0)", Find<BrickMoveR>().transform.position.ToString());
    }

    [Fact]
    public void Bricks_SlideOnlyAtLevelsSevenToNineAndTurnAtTheBand()
    {
        // From 78, level 8 moves each brick 5 in 2 s and level 9 moves them 7. By 10 s at level 9
        // they have turned and crossed, so the left brick holds the higher x. Levels 6 and 10, and
        // either stop flag, keep both bricks at 78.
        foreach (var (options, left, right) in new[] {
            ("--set Menu.Level=8 --seconds 2", "73", "83"), ("--set Menu.Level=9 --seconds 2", "71", "85"),
            ("--set Menu.Level=9 --seconds 10", "87.24", "68.76"), ("--set Menu.Level=6", "78", "78"), ("--set Menu.Level=10", "78", "78"),
            ("--set Menu.Level=7 --set GameManger.pause=true", "78", "78"), ("--set Menu.Level=7 --set GameManger.stopBrickMove=true", "78", "78") })
        {
            // These are reset on each pass because --set leaves the statics set after a row.
            GameManger.pause = GameManger.stopBrickMove = false;
            Play(("ScenePlay " + options).Split(' '));
            Assert.Equal($"({left}, 0, 0)", Find<BrickMoveL>().transform.position.ToString());
            Assert.Equal($"({right}, 0, 0)", Find<BrickMoveR>().transform.position.ToString());
        }
    }

    [Fact]
    public void Trial_ShowsTheEndOfLevelsAndOkGoesBackToTheMenu()
    {
        // On the default 720x1280 screen, one frame must draw each item with its rect, text and
        // style.
        var output = Play("SceneTrial", "--seconds", "0.02");
        Assert.Contains("Label (122.4, 384, 468, 166.4) \"\" background UI/Youwin\n", output);
        Assert.Contains("Label (108, 576, 720, 128) \"New exciting levels are on the way.\" font Graphics/Fonts/AlfaSlabOne_22\n", output);
        Assert.Contains("Label (151.2, 640, 720, 128) \"Please stay tuned for updates.\" font Graphics/Fonts/AlfaSlabOne_22\n", output);
        Assert.Contains("Button (295.2, 716.8, 151.2, 166.4) \"OK\" font Graphics/Fonts/AlfaSlabOne_22\n", output);
        // The point 360,780 lies inside the OK button, which spans 295.2 to 446.4 across and 716.8
        // to 883.2 down. The button returns true in frame 0 and the load brings back SceneMode
        // with its Menu. The mode flags and startMoving, all set true first, must end false.
        Play("SceneTrial", "--click", "360,780", "--set", "BallControl.startMoving=true", "--set", "Menu.SelfModeStatus=true",
            "--set", "Menu.ClassicModeStatus=true", "--set", "Menu.ChallengeModeStatus=true", "--seconds", "0.02");
        Assert.NotNull(Find<Menu>());
        Assert.False(BallControl.startMoving || Menu.SelfModeStatus || Menu.ClassicModeStatus || Menu.ChallengeModeStatus);
    }

    [Fact]
    public void Trial_LeavesOnTheBackKeyOnlyOnAndroid()
    {
        // The held Escape key is seen by GetKey in the one frame, but it leaves only on Android,
        // and a tap at 100,100 misses the OK button.
        foreach (var (options, leaves) in new[] { ("--android --hold Escape", true), ("--hold Escape", false), ("--click 100,100", false) })
        {
            // This is set on each pass so that leaving shows as the flag turning false.
            Menu.ClassicModeStatus = true;
            Play(("SceneTrial --seconds 0.02 " + options).Split(' '));
            Assert.Equal(leaves, Find<Trial>() == null);
            Assert.Equal(leaves, !Menu.ClassicModeStatus);
        }
    }

    [Fact]
    public void Trial_PicksTheFontByWidthTier()
    {
        foreach (var (screen, font) in new[] { ("240x400", "8"), ("320x480", "11"), ("599x960", "18"), ("600x1024", "22") })
        {
            Play("SceneTrial", "--screen", screen, "--seconds", "0.02");
            // OkStyle is created with the component because GUIStyle is a serializable plain
            // class, so its font can be read after one frame.
            Assert.Equal("Graphics/Fonts/AlfaSlabOne_" + font, Find<Trial>().OkStyle.font.name);
        }
    }

    [Fact]
    public void Example_ClampsTheScrollAndShowsOnlyWhatIsInView()
    {
        // Only the button that falls inside the scroll view is drawn, with the view's offset
        // added. The text right after it is the report's first line, so nothing else was drawn.
        Assert.Contains("[0.00s] screen:\n  Button (370, 290, 100, 20) \"Bottom-Right\"\nExample:", Play("SceneExample", "--seconds", "0.02"));
    }

    [Fact]
    public void Accelerometer_FiresTheOneCloneOnFire1()
    {
        // Without Fire1, the clone stays still.
        Play("SceneRocket", "--seconds", "1");
        Assert.Equal("(0, 0, 0)", Find<accelerometer>().rocketClone.velocity.ToString());
        // The hold is recorded at frame 0, so GetButtonDown fires only once. At speed 10 the clone
        // covers about 10 along z in 1 s, the original rocket stays put, and the scene holds
        // Launcher, Rocket and exactly one clone.
        Play("SceneRocket", "--hold", "Fire1", "--seconds", "1");
        var launcher = Find<accelerometer>();
        Assert.Equal("(0, 0, 10)", launcher.rocketClone.velocity.ToString());
        Assert.True(launcher.rocketClone.transform.position.z > 9);
        Assert.Equal("(0, 0, 0)", launcher.rocket.transform.position.ToString());
        Assert.Equal(3, Player.objects.Count);
    }
}
