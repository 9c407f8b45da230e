/*
 * Drives the menu and adverts scenes with scripted command strings, then checks the printed output
 * lines, the saved prefs and live components for rewarded ads, restart credits and buying the
 * game. Each test hands its commands to Script.Run and reads the returned lines. Starting narrows
 * those lines to one object so that index 0, 1, 2 are that object's successive shows. Prefs and
 * components are read after the run, so the assertions depend on the run's state still being in
 * place when they are checked.
 */
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

/// <summary>
/// Rewarded ads, restart credits and purchase completion (JOBS.md item 12) through the example's
/// scenes, and the rules beside them.
/// </summary>
public class AdsTests {

    /// <summary>
    /// Keeps only the lines that begin with the prefix and strips it, so "Canvas/AdMsg: text …"
    /// becomes "text …". The output order is kept, which is what lets callers index successive
    /// shows.
    /// </summary>
    static List<string> Starting(List<string> output, string start)
    {
        return output.Where(l => l.StartsWith(start)).Select(l => l.Substring(start.Length)).ToList();
    }

    /// <summary>
    /// One script covers the whole path: it shows the menu credit, opens course 1 to read the
    /// in-game counters, watches an ad and samples BigRestart after 40, 80 and 140 frames. It then
    /// buys the game as pro and presses the ad button once more.
    /// </summary>
    [Fact]
    public void WatchedAdRewardsCreditsAndPurchaseMakesAPro()
    {
        List<string> o = Script.Run("load splash", "load 0-menu", "show Canvas/RestartButton/RestartText",
            "click Canvas/ClassicButton", "call CourseSelectController MenuController.LoadCourse 1",
            "show Canvas/IngameRestartButton/RestartText", "show Canvas/IngameRestartButton/TotalRestartText",
            "load 0-menu", "click Canvas/RestartButton", "click Canvas/WatchAdBtn", "show Canvas/AdMsg",
            "frames 40", "show Canvas/BigRestart", "frames 40", "show Canvas/BigRestart", "frames 60", "show Canvas/BigRestart",
            "pref restartPref", "show Canvas/BigRestart/RestartText",
            "frames 20", "call RestartManager RestartManager.BuyGame true", "show Canvas/AdMsg",
            "show Canvas/BuyGameAndProBtn", "frames 20", "show Canvas/BuyGameAndProBtn",
            "click Canvas/WatchAdBtn", "show Canvas/AdMsg", "load 0-menu");

        // A fresh start gives ten credits, drawn in opaque white.
        Assert.EndsWith("text \"10\" color RGBA(1.000, 1.000, 1.000, 1.000)", Starting(o, "Canvas/RestartButton/RestartText: ")[0]);
        // Inside a hole the game credits read "03" while the total still reads "10".
        Assert.Contains("text \"03\"", Starting(o, "Canvas/IngameRestartButton/RestartText: ")[0]);
        Assert.Contains("text \"10\"", Starting(o, "Canvas/IngameRestartButton/TotalRestartText: ")[0]);
        // The success sound must be the very next line after the finished-ad report.
        Assert.StartsWith("audio play ana_green.wav", o[o.IndexOf("ad shown: Finished") + 1]);
        List<string> msgs = Starting(o, "Canvas/AdMsg: ");
        Assert.Contains("text \"Thanks for watching!\"", msgs[0]);
        // BigRestart shrinks, stands at zero while the reward is given, and grows back.
        List<string> big = Starting(o, "Canvas/BigRestart: ");
        // At 40 frames BigRestart has already left full scale, at 80 it is at zero, and at 140 it
        // is back to one.
        Assert.DoesNotContain("scale (1.00, 1.00", big[0]);
        Assert.Contains("scale (0.00, 0.00, 1.00)", big[1]);
        Assert.Contains("scale (1.00, 1.00, 1.00)", big[2]);
        // One reward on top of the starting credits: 10 + 10 = 20, both in the pref and on
        // BigRestart's label.
        Assert.Contains("pref restartPref = 20", o);
        Assert.Contains("text \"20\"", Starting(o, "Canvas/BigRestart/RestartText: ")[0]);
        // Bought and pro: the pulse stops where it was, ads are refused, all themes open.
        Assert.Contains("text \"You are a pro not golfer!\"", msgs[1]);
        List<string> btn = Starting(o, "Canvas/BuyGameAndProBtn: ");
        // Two samples 20 frames apart are equal, and neither is at full scale, so the pulse
        // stopped mid-way instead of resetting.
        Assert.Equal(btn[0], btn[1]);
        Assert.DoesNotContain("scale (1.00, 1.00", btn[0]);
        Assert.Contains("text \"You already bought the game!\"", msgs[2]);
        // BuyGame(true) stores both flags as 1.
        Assert.Equal(new[] { 1, 1 }, new[] { ObscuredPrefs.GetInt("hasBoughtGame"), ObscuredPrefs.GetInt("hasGonePro") });
        Assert.Equal(15, Script.Get<ThemeManager>("ThemeManager").maxThemes);
        // Back on the menu the restart button is hidden, while the pro console shows and leads to
        // the 0-console scene.
        Assert.False(Host.Find("Canvas/RestartButton").activeSelf);
        Assert.True(Host.Find("Canvas/ProConsole").activeInHierarchy);
        Host.Execute("click Canvas/ProConsole");
        Assert.Equal("0-console", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// The "ads" command sets the next ad result (Skipped, then Failed, then none). Each is
    /// followed by a click and a show of the message, and the pref is read after 150 frames.
    /// </summary>
    [Fact]
    public void AdsNotWatchedShowTheirMessageAndGiveNothing()
    {
        List<string> o = Script.Run("load splash", "load 0-adverts",
            "ads Skipped", "click Canvas/WatchAdBtn", "show Canvas/AdMsg",
            "ads Failed", "click Canvas/WatchAdBtn", "show Canvas/AdMsg",
            "ads none", "click Canvas/WatchAdBtn", "show Canvas/AdMsg", "frames 150", "pref restartPref");
        List<string> msgs = Starting(o, "Canvas/AdMsg: ");
        Assert.Contains("text \"Oops... something went wrong.\"", msgs[0]);
        Assert.Contains("text \"Check internet connection or try again later.\"", msgs[1]);
        Assert.Contains("text \"No ads to show. Please try again later.\"", msgs[2]);
        // Every failed ad plays the error sound once, three times in all.
        Assert.Equal(3, o.Count(l => l.StartsWith("audio play ana_red.wav")));
        // None of the three outcomes adds credits, so the count stays at the starting 10.
        Assert.Equal("pref restartPref = 10", o.Last());
    }

    [Fact]
    public void EachRewardAddsTenAndNoAdIsOfferedOverForty()
    {
        // Five rounds, each of them watch, wait 150 frames, read the pref.
        List<string> s = new List<string> { "load splash", "load 0-adverts" };
        for (int i = 0; i < 5; i++)
            s.AddRange(new[] { "click Canvas/WatchAdBtn", "frames 150", "pref restartPref" });
        List<string> o = Script.Run(s.ToArray());
        // The credits go 10 → 20 → 30 → 40 → 50. At 50 the fifth click shows no ad, so the pref
        // stays 50 and only four finished ads are reported.
        Assert.Equal(new[] { "20", "30", "40", "50", "50" }, Starting(o, "pref restartPref = "));
        Assert.Equal(4, o.Count(l => l == "ad shown: Finished"));
        Assert.Equal("No ads to show. Please try again later.", Script.Text("Canvas/AdMsg"));
    }

    [Fact]
    public void GameCreditsAreCappedAtThree()
    {
        // Sets restartCount directly and recomputes each time. 2 stays 2, 3 stays 3, and 25 is
        // capped to 3.
        Script.Run("load splash", "load 0-adverts");
        RestartManager rm = Script.Get<RestartManager>("RestartManager");
        int[] amounts = new[] { 2, 3, 25 }.Select(n => { rm.restartCount = n; rm.SetCurrentGameAmount(); return rm.currentGameAmount; }).ToArray();
        Assert.Equal(new[] { 2, 3, 3 }, amounts);
        // A bought game always gets the full three.
        rm.BuyGame(false);
        rm.restartCount = 1;
        rm.SetCurrentGameAmount();
        Assert.Equal(3, rm.currentGameAmount);
    }
}
