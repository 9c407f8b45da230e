/*
 * Plays the speedrun modes through host commands and reads the timer, result and scoreboard texts
 * along with the ObscuredPrefs keys the modes store. Go runs commands one by one on the engine a
 * test has already started. Holes plays the rest of a course from a given hole and waits a set
 * number of frames on each hole before hitting the target, so hole times follow from frame counts.
 * Times are kept as hundredths in int prefs and shown as seconds with two decimals, or as minutes
 * and seconds from one minute up.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Speedrun modes (2 classic, 6 boost): the gate, the timer, hole and course bests, play counts.
/// </summary>
public class SpeedrunTests {

    static void Go(params string[] lines) { foreach (string l in lines) Host.Execute(l); }

    /// <summary>Holes from the current one to 9, each ended on the target after its frames; the
    /// boost holes collect their stars first.</summary>
    static void Holes(int from, int frames, bool stars = false)
    {
        // Only the frames before the hit count toward the time: 60 give 1.01 and 90 give 1.51, as
        // the tests below show. The 100 frames afterwards let the finish run.
        for (int h = from; h <= 9; h++)
        {
            Go("frames " + frames);
            if (stars)
                Go("enter Player Star1", "enter Player Star2", "enter Player Star3");
            Go("hit Player Target/disc 10", "frames 100");
            if (h < 9)
                Go("click Canvas/Scoreboard/Panel3/nextBtn");
        }
    }

    /// <summary>Starts afresh with course 1's classic best at the star (-10).</summary>
    static void ClassicStar(params string[] then)
    {
        Script.Run("load splash");
        ObscuredPrefs.SetInt("bestScore1", -10);
        Go(then);
    }

    [Fact]
    public void ClassicSpeedrunFromSplash()
    {
        Script.Run("load splash", "load 0-menu", "click Canvas/SpeedrunButton", "click NewCoursePanel1");
        // With no classic best, the course list stays open and only shows this message.
        Assert.Equal("win a star in classic mode to play", Script.Text("infoText"));
        Assert.Equal("0-courses", SceneManager.GetActiveScene().name);

        ObscuredPrefs.SetInt("bestScore1", -10);
        Go("load 0-courses");
        // With the star the gate opens, and no speedrun best exists yet, so the panel shows "-".
        Assert.Equal("unlock courses in classic mode", Script.Text("infoText"));
        Assert.Equal("-", Script.Text("NewCoursePanel1/bestNum"));

        Go("click NewCoursePanel1", "frames 59");
        Assert.Equal("1.00", Script.Text("TimerUI"));
        Go("frames 31", "hit Player Target/disc 10");
        Assert.Equal("1.51", Script.Text("ResultUI"));
        // The first finish also becomes the hole's best.
        Assert.Equal(ObscuredPrefs.GetFloat("time1Pref"), ObscuredPrefs.GetFloat("bestTime1-1Pref"));

        // Again faster, then slower than that.
        ResultController result = Script.Get<ResultController>("ResultUI");
        Go("frames 100", "click Canvas/Scoreboard/Panel3/restartBtn", "frames 60", "hit Player Target/disc 10", "frames 10");
        // 60 frames give 1.01, which is 0.50 under the best of 1.51, shown in green; then 90
        // frames give 1.51, which is 0.50 over the new best of 1.01, shown in red.
        Assert.Equal("-0.50", Script.Text("ResultUI"));
        Assert.Equal("green", result.resultCol);
        Go("frames 100", "click Canvas/Scoreboard/Panel3/restartBtn", "frames 90", "hit Player Target/disc 10", "frames 10");
        Assert.Equal("+0.50", Script.Text("ResultUI"));
        Assert.Equal("red", result.resultCol);
        Go("frames 100");
        // The board shows the latest hole time with the kept best beside it.
        Assert.Equal("1.51", Script.Text("Scoreboard/time1"));
        Assert.Equal("1.01", Script.Text("Scoreboard/best1"));
        Assert.Equal("1.01", Script.Text("Scoreboard/totalBest"));

        Go("click Canvas/Scoreboard/Panel3/nextBtn");
        Holes(2, 60);
        // The total adds hole 1's latest time of 1.51 to eight holes at 1.01 each: 1.51 + 8.08 =
        // 9.59, stored as 959 hundredths, and one play is counted.
        Assert.Equal("9.59", Script.Text("Scoreboard/totalTime"));
        Assert.Equal("9.59", Script.Text("Scoreboard/bestNum"));
        Assert.Equal("new best!", Script.Text("Scoreboard/bestText"));
        Assert.Equal(959, ObscuredPrefs.GetInt("bestCourse1TimePref"));
        Assert.Equal(1, ObscuredPrefs.GetInt("playsCourse1Pref"));

        Go("load 0-courses");
        Assert.Equal("1", Script.Text("NewCoursePanel1/parNum"));
        Assert.Equal("9.59", Script.Text("NewCoursePanel1/bestNum"));
    }

    [Fact]
    public void BoostSpeedrunNeedsBoostStarAndKeepsItsOwnKeys()
    {
        Script.Run("load splash", "load 0-menu", "click Canvas/BoostSpeedrunButton", "click NewCoursePanel1");
        Assert.Equal("0-courses", SceneManager.GetActiveScene().name);

        ObscuredPrefs.SetInt("bestBoostScore1", -9);
        // Even with a boost star and level 2 unlocked, course 2 is refused with a buy message,
        // while course 1 plays.
        ObscuredPrefs.SetInt("unlockedLevelBoost", 2);
        Go("load 0-courses", "click NewCoursePanel2");
        Assert.Equal("Boost speedrun - Buy game to continue", Script.Text("infoText"));
        Assert.Equal("0-courses", SceneManager.GetActiveScene().name);

        Go("click NewCoursePanel1");
        Holes(1, 60, true);
        Assert.Equal("new best!", Script.Text("Scoreboard/bestText"));
        string total = Script.Text("Scoreboard/totalTime");
        // Boost speedrun writes its own hole, course and play keys, and the classic speedrun keys
        // stay unwritten.
        Assert.True(ObscuredPrefs.HasKey("bestTimeBoostSpeedrun1-9Pref"));
        Assert.True(ObscuredPrefs.HasKey("bestBoostSpeedrunCourse1TimePref"));
        Assert.Equal(1, ObscuredPrefs.GetInt("playsCourse1BoostSpeedrunPref"));
        Assert.False(ObscuredPrefs.HasKey("bestCourse1TimePref") || ObscuredPrefs.HasKey("playsCourse1Pref"));

        Go("load 0-courses");
        Assert.Equal("plays    1", Script.Text("gameScoreText"));
        Assert.Equal("1", Script.Text("NewCoursePanel1/parNum"));
        Assert.Equal(total, Script.Text("NewCoursePanel1/bestNum"));
    }

    [Fact]
    public void TimesUnderAndOverAMinute()
    {
        // 3700 frames run well past one minute.
        ClassicStar("load 0-menu", "click Canvas/SpeedrunButton", "click NewCoursePanel1", "frames 3700");
        Assert.Equal("59.99", Script.Text("TimerUI"));

        TimeManager tm = Script.Get<TimeManager>("Controllers");
        // 6512 hundredths is 65.12 s, so it prints as 1:05.12; 3.076 is cut to 3.07 rather than
        // rounded up.
        Assert.Equal("43.21", tm.IntHundrethsToString(4321));
        Assert.Equal("1:05.12", tm.IntHundrethsToString(6512));
        Assert.Equal("3.07", tm.FloatTimeToString(3.076f));
        Assert.Equal(1234, tm.FloatTimeToHundreths(12.345f));
        // Whole minutes are dropped, as its comment says; a hole's time stops at 59.99.
        Assert.Equal(150, tm.FloatTimeToHundreths(61.5f));

        ObscuredPrefs.SetInt("bestCourse1TimePref", 4321);
        ObscuredPrefs.SetInt("bestCourse2TimePref", 6512);
        Go("load 0-courses");
        Assert.Equal("43.21", Script.Text("NewCoursePanel1/bestNum"));
        Assert.Equal("1:05.12", Script.Text("NewCoursePanel2/bestNum"));
    }

    [Fact]
    public void CourseBestOnlyReplacedByFasterTotal()
    {
        ClassicStar("load 0-menu", "click Canvas/SpeedrunButton");
        ObscuredPrefs.SetInt("bestCourse1TimePref", 1000);
        Go("click NewCoursePanel1");
        // Nine holes at 1.51 make 13.59, which is over the stored 10.00, so the best stays, the
        // text reads "best" and the live score turns red.
        Holes(1, 90);
        Assert.Equal(1000, ObscuredPrefs.GetInt("bestCourse1TimePref"));
        Assert.Equal("10.00", Script.Text("Scoreboard/bestNum"));
        Assert.Equal("best", Script.Text("Scoreboard/bestText"));
        Assert.Equal(Script.Get<ScoreboardTimedController>("Scoreboard").colorRed, Script.Get<UnityEngine.UI.Text>("Scoreboard/liveScore").color);

        Go("load 0-courses", "click NewCoursePanel1");
        // Nine holes at 1.01 make 9.09, which is under 10.00, so it becomes the new best.
        Holes(1, 60);
        Assert.Equal(909, ObscuredPrefs.GetInt("bestCourse1TimePref"));
        Assert.Equal("9.09", Script.Text("Scoreboard/bestNum"));
        Assert.Equal("new best!", Script.Text("Scoreboard/bestText"));
    }

    [Fact]
    public void RestartBeforeTheFirstFinishPutsTheBallBack()
    {
        // The ball is moved before any finish so the restart's effect can be seen.
        ClassicStar("load 0-menu", "click Canvas/SpeedrunButton", "click NewCoursePanel1", "frames 30", "move Player 3 4");
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
        // Output is captured only around the restart click, so any exception it prints can be
        // checked.
        UnityEngine.Engine.Output = lines.Add;
        Go("click Canvas/IngameRestartButton");
        UnityEngine.Engine.Output = System.Console.WriteLine;
        Assert.DoesNotContain(lines, l => l.StartsWith("exception"));
        Assert.Equal(new UnityEngine.Vector3(0, -10, 0), Host.Find("Player").transform.position);
    }
}
