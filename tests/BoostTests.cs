/*
 * Plays the boost course through input commands (holds, drags, star entries and target hits) and
 * checks the stars, the boost shot counter, the per-hole record pref and the course-select texts.
 * Hole builds one hole's command sequence, and Go runs any such sequence line by line in the scene
 * that a preceding Script.Run loaded. State therefore carries from step to step within a test, and
 * Shown picks the n-th printed line for a path.
 */
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Boost course (mode 5): stars, boost shots, the per-hole record, the course best and the trial.
/// </summary>
public class BoostTests {

    static void Go(IEnumerable<string> lines) { foreach (string l in lines) Host.Execute(l); }

    /// <summary>A hole played on after a wait: n presses of the left half, every star, the target, the board.</summary>
    static IEnumerable<string> Hole(int shots, bool next = false)
    {
        // The wait comes first, so a caller already inside a hole can drop it with Skip(1).
        yield return "frames 30";
        for (int i = 0; i < shots; i++)
            yield return "hold 200 900 3";
        foreach (string star in new[] { "Star1", "Star2", "Star3" })
            yield return "enter Player " + star;
        // The target comes last because hitting it before the stars does not finish the hole.
        yield return "hit Player Target/disc 10";
        yield return "frames 100";
        if (next)
            yield return "click Canvas/Scoreboard/Panel3/nextBtn";
    }

    static string Shown(List<string> lines, string path, int n = 0)
    {
        // ElementAt throws when the path was shown fewer than n + 1 times.
        return lines.Where(l => l.StartsWith(path + ":")).ElementAt(n);
    }

    [Fact]
    public void BoostCourseFromSplash()
    {
        List<string> o = Script.Run("load splash", "load 0-menu", "click Canvas/BoostButton", "show infoText",
            "click NewCoursePanel1", "show Star3", "frames 60", "show Star1", "show Star3");
        Assert.Contains("\"Boost Mode - try it now for free\"", Shown(o, "infoText"));
        // Star3 starts at zero scale. After 60 frames Star1 has reached 0.20 while Star3 is still
        // at 0.14.
        Assert.Contains("scale (0.00, 0.00", Shown(o, "Star3"));
        Assert.Contains("scale (0.20, 0.20", Shown(o, "Star1"));
        Assert.Contains("scale (0.14, 0.14", Shown(o, "Star3", 1));
        Assert.Equal(3, o.Count(l => l.StartsWith("audio play ana_star")));

        // Held on the left half: pushed right, one shot; a new press on the right is a second;
        // one touch slid from left to right only a third.
        PlayerController player = Script.Get<PlayerController>("Player");
        // A 30-frame hold on the left half pushes the ball right (RForce only) and counts one
        // shot.
        Engine.SetPointer(new Vector3(200, 900), true);
        Engine.Frames(30);
        Assert.True(player.RForce && !player.LForce);
        Assert.Equal("1", Script.Text("BoostShotsUI"));
        Engine.SetPointer(new Vector3(200, 900), false);
        // After the release, one frame passes before the press on the right, which then counts as
        // the second shot.
        Go(new[] { "frames 1", "hold 900 900 5" });
        Assert.Equal("2", Script.Text("BoostShotsUI"));
        // One touch slid from left to right adds a single shot, reaching 3 rather than 4.
        Go(new[] { "drag 200 900 900 900" });
        Assert.Equal("3", Script.Text("BoostShotsUI"));

        // The target before the stars only pings.
        Go(new[] { "hit Player Target/disc 10" });
        Assert.False(Script.Get<LevelManager>("LevelManager").levelComplete);
        // Hole(0) without its first item, cut to four, leaves the three star entries and the
        // target hit. The wait and the board frames are dropped.
        Go(Hole(0).Skip(1).Take(4));
        Assert.Equal(3, player.collected);
        Assert.Equal("PAR", Script.Text("ResultUI"));
        Go(new[] { "frames 100" });
        Assert.Equal(3, ObscuredPrefs.GetInt("boostBest1-1"));
        Assert.Equal("3", Script.Text("BoostLevelRecordUI"));

        // A restart clears the collected count and returns each star to 0.2 scale with its
        // collider enabled.
        Go(new[] { "click Canvas/Scoreboard/Panel3/restartBtn" });
        Assert.Equal(0, player.collected);
        Assert.Equal(new Vector3(0.2f, 0.2f, 0.2f), Host.Find("Star1").transform.localScale);
        Assert.True(Script.Get<CircleCollider2D>("Star1").enabled);

        // The rest of the course at par (29): the course best, the unlock and the plays.
        Go(Hole(3, true));
        foreach (int shots in new[] { 3, 3, 3, 3, 3, 4, 3 })
            Go(Hole(shots, true));
        Go(Hole(4));
        Assert.Equal("new best!", Script.Text("Scoreboard/bestText"));
        Assert.Equal(0, ObscuredPrefs.GetInt("bestBoostScore1"));
        Assert.Equal(2, ObscuredPrefs.GetInt("unlockedLevelBoost"));
        Assert.Equal(1, ObscuredPrefs.GetInt("playsCourse1BoostPref"));

        // Without a purchase the course screen offers only the trial, and a score of 0 reads
        // "par".
        Go(new[] { "load 0-courses" });
        Assert.Equal("Boost Mode - buy game to continue", Script.Text("infoText"));
        Assert.Equal("score    par", Script.Text("gameScoreText"));
        Assert.Equal("par", Script.Text("NewCoursePanel1/bestNum"));
    }

    [Fact]
    public void TrialOpensOnlyCourseOneUntilBought()
    {
        // Course 2 is opened through prefs, yet its panel keeps the game on 0-courses until the
        // game is bought. After BuyGame, panel 3, which is still locked, stays put while panel 2
        // loads 2-1.
        Script.Run("load splash");
        ObscuredPrefs.SetInt("bestBoostScore1", 0);
        ObscuredPrefs.SetInt("unlockedLevelBoost", 2);
        Go(new[] { "load 0-menu", "click Canvas/BoostButton", "click NewCoursePanel2" });
        Assert.Equal("0-courses", SceneManager.GetActiveScene().name);

        Go(new[] { "load 0-adverts", "call RestartManager RestartManager.BuyGame False", "load 0-courses", "click NewCoursePanel3" });
        Assert.Equal("0-courses", SceneManager.GetActiveScene().name);
        Go(new[] { "click NewCoursePanel2" });
        Assert.Equal("2-1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HoleRecordOnlyLoweredBySmallerScore()
    {
        // A 3 sets the hole record, a later 4 leaves it at 3, and a 2 lowers it.
        Script.Run("load splash", "load 0-menu", "click Canvas/BoostButton", "click NewCoursePanel1");
        Go(Hole(3));
        Go(new[] { "click Canvas/Scoreboard/Panel3/restartBtn" });
        Go(Hole(4));
        Assert.Equal(3, ObscuredPrefs.GetInt("boostBest1-1"));
        Assert.Equal("3", Script.Text("BoostLevelRecordUI"));
        Go(new[] { "click Canvas/Scoreboard/Panel3/restartBtn" });
        Go(Hole(2));
        Assert.Equal(2, ObscuredPrefs.GetInt("boostBest1-1"));
        Assert.Equal("2", Script.Text("BoostLevelRecordUI"));
    }
}
