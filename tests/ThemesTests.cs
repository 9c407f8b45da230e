/*
 * Runs scripted scene commands against the themes screen and checks the ThemeManager values, the
 * previews, the stored prefs and the player sprite against the unlock and purchase rules.
 * PlayTwoCourses builds a command list, each test runs commands through Script.Run, Starting
 * filters the returned output, and Script.Get reads the live objects afterwards. The first test
 * checks the locked state, then the state after unlocks, then the state after buying. The other
 * tests check the wrap-around of each step and the rule that sets the unlock count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

/// <summary>
/// The themes job (JOBS.md item 4) through the example's scenes, and the rules beside it.
/// </summary>
public class ThemesTests {

    /// <summary>
    /// A method name is appended to this prefix to make a call command on the ThemeController
    /// object, e.g. Tc + "IncreasePattern".
    /// </summary>
    const string Tc = "call ThemeController ThemeController.";

    /// <summary>Classic courses 1 and 2, one shot a hole (under par), so three courses are open.</summary>
    static List<string> PlayTwoCourses()
    {
        List<string> s = new List<string> { "load splash", "load 0-menu", "click Canvas/ClassicButton" };
        for (int c = 1; c <= 2; c++)
        {
            s.Add("call CourseSelectController MenuController.LoadCourse " + c);
            // The ninth hole loads 0-courses instead of clicking next, so the second course starts
            // from the course list.
            for (int h = 1; h <= 9; h++)
                s.AddRange(new[] { "drag 540 400 540 1400", "hit Player Target/disc 5", "frames 100",
                    h < 9 ? "click Canvas/Scoreboard/Panel3/nextBtn" : "load 0-courses" });
        }
        return s;
    }

    static List<string> Starting(List<string> output, string start)
    {
        // Keeps only the output lines that begin with start and strips that prefix, so
        // "ThemeManager.maxThemes of ThemeManager = 3" becomes "3".
        return output.Where(l => l.StartsWith(start)).Select(l => l.Substring(start.Length)).ToList();
    }

    [Fact]
    public void ThemesFollowUnlocksAndPurchase()
    {
        // With one theme open, an increase and a decrease both leave the values at 1.
        Script.Run("load splash", "load 0-themes", Tc + "IncreasePattern", Tc + "DecreaseTheme");
        ThemeManager tm = Script.Get<ThemeManager>("ThemeManager");
        Assert.Equal("buy game or unlock courses for themes", Script.Text("Canvas/ThemesInfoText"));
        Assert.Equal(new[] { 1, 1, 1 }, new[] { tm.maxThemes, tm.currentPatternNum, tm.currentTheme });

        string[] previews = { "show Canvas/Pattern/PatternSprite", "show Canvas/Color/ColorSprite",
            "show Canvas/Trail/TrailSprite", "show Canvas/Splash/SplashSprite" };
        string getPattern = "get ThemeManager ThemeManager.currentPatternNum";
        List<string> s = PlayTwoCourses();
        s.AddRange(new[] { "load 0-themes", "get ThemeManager ThemeManager.maxThemes",
            Tc + "IncreasePattern", getPattern, Tc + "IncreasePattern", getPattern, Tc + "IncreasePattern", getPattern,
            Tc + "DecreaseBall", "get ThemeManager ThemeManager.currentBallNum", Tc + "IncreaseTheme", Tc + "IncreasePattern" });
        s.AddRange(previews);
        s.AddRange(new[] { "load 0-menu", "load 0-themes" });
        s.AddRange(previews);
        s.AddRange(new[] { "load 0-courses", "call CourseSelectController MenuController.LoadCourse 3", "show Player",
            "load 0-juggle", "show Player", "load 0-adverts", "call RestartManager RestartManager.BuyGame true", "load 0-themes" });
        List<string> o = Script.Run(s.ToArray());

        Assert.Equal(new[] { "3" }, Starting(o, "ThemeManager.maxThemes of ThemeManager = "));
        // Starting at 1 with maxThemes 3, three IncreasePattern calls give 2, then 3, then wrap to
        // 1. DecreaseBall from 1 wraps to 3.
        Assert.Equal(new[] { "2", "3", "1" }, Starting(o, "ThemeManager.currentPatternNum of ThemeManager = "));
        Assert.Equal(new[] { "3" }, Starting(o, "ThemeManager.currentBallNum of ThemeManager = "));
        // Theme 2 set every part to 2, then the pattern went on to 3; the reload shows the same.
        ThemeData td = Script.Get<ThemeData>("ThemeManager");
        List<string> shown = o.Where(l => l.StartsWith("Canvas/")).ToList();
        // The four previews are shown before and after reloading the scene, and the two halves
        // must match for the choice to persist.
        Assert.Equal(8, shown.Count);
        Assert.Equal(shown.Take(4), shown.Skip(4));
        Assert.Contains("image heart ", shown[0]);
        Assert.EndsWith(td.color2.ToString(), shown[1]);
        Assert.EndsWith(td.trail2.ToString(), shown[2]);
        Assert.EndsWith(td.splash2.ToString(), shown[3]);
        // The ball pref is 2, not the earlier 3, because IncreaseTheme overwrote every part. Only
        // the pattern moved on afterwards.
        Assert.Equal(new[] { 2, 3, 2, 2, 2 }, new[] { "themePref", "patternPref", "ballPref", "trailPref", "splashPref" }
            .Select(k => ObscuredPrefs.GetInt(k)));
        // The ball of the next hole and the juggle puck wear the choice.
        List<string> balls = Starting(o, "Player: ");
        // One line comes from the first hole of course 3 and one from the juggle scene.
        Assert.Equal(2, balls.Count);
        Assert.All(balls, b => Assert.EndsWith("sprite heart color " + td.color2, b));
        // Bought: all themes.
        Assert.Equal(15, Script.Get<ThemeManager>("ThemeManager").maxThemes);
        Assert.Equal("create a custom theme", Script.Text("Canvas/ThemesInfoText"));
    }

    [Fact]
    public void EveryStepWrapsAtOneAndAtMaxThemes()
    {
        Script.Run("load splash", "load 0-themes");
        ThemeManager tm = Script.Get<ThemeManager>("ThemeManager");
        // Setting maxThemes directly makes the wrap testable without unlocking courses.
        tm.maxThemes = 7;
        var steps = new (Action inc, Action dec, Func<int> num)[] {
            (tm.IncreasePattern, tm.DecreasePattern, () => tm.currentPatternNum),
            (tm.IncreaseBall, tm.DecreaseBall, () => tm.currentBallNum),
            (tm.IncreaseTrail, tm.DecreaseTrail, () => tm.currentTrailNum),
            (tm.IncreaseSplash, tm.DecreaseSplash, () => tm.currentSplashNum),
            (tm.IncreaseTheme, tm.DecreaseTheme, () => tm.currentTheme) };
        foreach (var step in steps)
        {
            // Each value starts at 1, so a decrease wraps to 7 and an increase wraps back to 1.
            step.dec();
            Assert.Equal(7, step.num());
            step.inc();
            Assert.Equal(1, step.num());
        }
        // A theme step carries every part with it.
        tm.DecreaseTheme();
        // The loop left the theme at 1, so DecreaseTheme wraps it to 7 and sets all four parts,
        // including the stored splash pref.
        Assert.Equal(new[] { 7, 7, 7, 7 }, new[] { tm.currentPatternNum, tm.currentBallNum, tm.currentTrailNum, tm.currentSplashNum });
        Assert.Equal(7, ObscuredPrefs.GetInt("splashPref"));
    }

    [Fact]
    public void MaxThemesIsTheHigherUnlockCountCappedAtFifteen()
    {
        Script.Run("load splash");
        ThemeManager tm = Script.Get<ThemeManager>("ThemeManager");
        // Four recorded boost scores give five themes.
        for (int c = 1; c <= 4; c++)
            ObscuredPrefs.SetInt("bestBoostScore" + c, 0);
        Assert.Equal(5, tm.GetMaxThemes());
        // All fifteen classic courses at par count 16 open.
        for (int c = 1; c <= 15; c++)
            ObscuredPrefs.SetInt("bestScore" + c, 0);
        // The classic count is higher than the boost count, so it wins and is capped at 15.
        Assert.Equal(15, tm.GetMaxThemes());
    }
}
