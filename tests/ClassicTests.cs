/*
 * Runs course select and course 1 in classic mode from one long command list, then checks the
 * collected output lines, prefs and texts. Start reaches the menu and presses the classic button.
 * Hole repeats the same drag once per stroke, sends the target hit and then any extra commands,
 * such as Next. Shown takes the last printed line for a path, so paths shown several times are
 * judged by their final state; checks that need the first show use First instead.
 */
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Xunit;

/// <summary>
/// Course select and a classic course (mode 1), run through the example's scenes.
/// </summary>
public class ClassicTests {

    /// <summary>
    /// A drag from (540, 960) up to y 700 that counts as one shot.
    /// </summary>
    const string Shot = "drag 540 960 540 700";
    const string Next = "click Canvas/Scoreboard/Panel3/nextBtn";
    static readonly string[] Start = { "load splash", "load 0-menu", "click ClassicButton" };

    /// <summary>A hole played in that many shots and ended on the target.</summary>
    static IEnumerable<string> Hole(int shots, params string[] after)
    {
        return Enumerable.Repeat(Shot, shots).Append("hit Target/disc Player 5").Concat(after);
    }

    /// <summary>The last "show" line printed for the path.</summary>
    static string Shown(List<string> output, string path)
    {
        // Last throws when the path was never shown.
        return output.Last(l => l.StartsWith(path + ": "));
    }

    /// <summary>
    /// The 5-pixel drag before the first real shot must not count, so ShotsUI reads 0 and then 1.
    /// The first round plays nine one-shot holes, reads the end-of-course texts and prefs, returns
    /// to course select and reopens course 1.
    /// </summary>
    [Fact]
    public void CourseSelectThenFullClassicCourse()
    {
        List<string> lines = new List<string>(Start) {
            "show NewCoursePanel1/blackbg", "show NewCoursePanel2/locked", "show NewCoursePanel2/title",
            "show infoText", "show gameScoreText", "click NewCoursePanel2", "click NewCoursePanel1",
            "show ParUI", "show Canvas/Scoreboard/title", "show goldNum", "show Tip",
            "drag 540 960 545 960", "show ShotsUI", Shot, "show ShotsUI", "move Player 0 -20", "frames 1", "show Player",
            "hit Target/disc Player 5", "show ResultUI", "frames 120", "show Scoreboard", "show shots1", Next,
            "show shots1", "pref currentHolePref" };
        for (int h = 2; h <= 8; h++)
            lines.AddRange(Hole(1, Next));
        lines.AddRange(Hole(1, "frames 300", "show liveScore", "show totalShots", "show Scoreboard/bestText",
            "show Scoreboard/bestNum", "show starFull", "pref playsCourse1ClassicPref", "pref bestScore1",
            "pref unlockedLevelClassic", "load 0-courses", "show NewCoursePanel2/locked", "show NewCoursePanel1/bestNum",
            "show NewCoursePanel1/parNum", "show NewCoursePanel1/coin", "show gameScoreText", "show Content",
            "click NewCoursePanel1"));
        // A second round, one over on hole 1: -9 is no better than -10.
        lines.AddRange(Hole(2, Next));
        // Nine shots score -10, so the course par is 19, and this ten-shot round scores -9.
        for (int h = 2; h <= 8; h++)
            lines.AddRange(Hole(1, Next));
        lines.AddRange(Hole(1, "frames 300"));
        List<string> o = Script.Run(lines.ToArray());

        Assert.Contains("color RGBA(0.216, 0.216, 0.216, 1.000)", Shown(o, "NewCoursePanel1/blackbg"));
        Assert.Contains("color RGBA(1.000, 1.000, 1.000, 1.000)", o.First(l => l.StartsWith("NewCoursePanel2/locked")));
        Assert.Contains("\"fairmount\"", Shown(o, "NewCoursePanel2/title"));
        Assert.Contains("\"get par to unlock the next course\"", Shown(o, "infoText"));
        Assert.Contains("\"score    -\"", o.First(l => l.StartsWith("gameScoreText")));
        // The locked panel 2 loads nothing; panel 1 loads 1-1.
        Assert.Equal("scene 1-1", o.SkipWhile(l => l != "scene 0-courses").Skip(1).First(l => l.StartsWith("scene ")));
        Assert.Contains("text \"2\"", Shown(o, "ParUI"));
        Assert.Contains("\"oak park\"", Shown(o, "Canvas/Scoreboard/title"));
        Assert.Contains("\"-10\"", o.First(l => l.StartsWith("goldNum")));
        Assert.Contains("\"Touch and drag anywhere.\\nRelease to shoot.\"", Shown(o, "Tip"));
        string[] shots = o.Where(l => l.StartsWith("ShotsUI")).ToArray();
        Assert.Contains("text \"0\"", shots[0]);
        Assert.Contains("text \"1\"", shots[1]);
        Assert.Contains("pos (0.00, -10.00,", Shown(o, "Player"));
        Assert.Contains("\"PERFECT!\"", Shown(o, "ResultUI"));
        Assert.Contains("pos (0.00, -20.00,", o.First(l => l.StartsWith("Scoreboard: ")));
        // Every show of shots1, before and after Next, reads 1, so moving to hole 2 keeps hole 1's
        // score.
        Assert.All(o.Where(l => l.StartsWith("shots1")), l => Assert.Contains("text \"1\"", l));
        Assert.Contains("pref currentHolePref = 2", o);

        Assert.Contains("\"-10\"", Shown(o, "liveScore"));
        Assert.Contains("\"9\"", Shown(o, "totalShots"));
        Assert.Contains("\"new best!\"", Shown(o, "Scoreboard/bestText"));
        Assert.Contains("\"-10\"", Shown(o, "Scoreboard/bestNum"));
        Assert.Contains("color RGBA(1.000, 1.000, 1.000, 1.000)", Shown(o, "starFull"));
        Assert.Contains("Play Games: achievement YOUR_ACHIEVEMENT_ID_OAK_PARK_MASTER 100", o);
        Assert.Contains("pref playsCourse1ClassicPref = 1", o);
        Assert.Contains("pref bestScore1 = -10", o);
        Assert.Contains("pref unlockedLevelClassic = 2", o);

        // Once course 2 is unlocked, its lock image is fully transparent.
        Assert.Contains("color RGBA(1.000, 1.000, 1.000, 0.000)", Shown(o, "NewCoursePanel2/locked"));
        Assert.Contains("\"-10\"", Shown(o, "NewCoursePanel1/bestNum"));
        Assert.Contains("\"1\"", Shown(o, "NewCoursePanel1/parNum"));
        Assert.Contains("color RGBA(1.000, 1.000, 1.000, 1.000)", Shown(o, "NewCoursePanel1/coin"));
        Assert.Contains("\"score    -10\"", Shown(o, "gameScoreText"));
        Assert.Contains("pos (7500.00, 0.00,", Shown(o, "Content"));

        // -9 is not better than -10: the best stays -10, bestText reads plain "best", and the play
        // count still rises to 2.
        Assert.Equal("-9", Script.Text("liveScore"));
        Assert.Equal("best", Script.Text("Scoreboard/bestText"));
        Assert.Equal("-10", Script.Text("Scoreboard/bestNum"));
        Assert.Equal(-10, ObscuredPrefs.GetInt("bestScore1"));
        Assert.Equal(2, ObscuredPrefs.GetInt("playsCourse1ClassicPref"));
    }

    /// <summary>
    /// The classic bests of 0, +1 and -4 stop the count at course 2, which is over par, even though
    /// course 3 is under par, giving 2. The boost bests have no entry for course 2 and also give 2,
    /// and the classic result is saved to unlockedLevelClassic.
    /// </summary>
    [Fact]
    public void UnlockCountStopsAtFirstCourseNotAtPar()
    {
        Script.Run("load splash");
        ObscuredPrefs.SetInt("bestScore1", 0);
        ObscuredPrefs.SetInt("bestScore2", 1);
        ObscuredPrefs.SetInt("bestScore3", -4);
        ObscuredPrefs.SetInt("bestBoostScore1", -3);
        ObscuredPrefs.SetInt("bestBoostScore3", -3);
        int[] open = Script.Get<UnlockManager>("UnlockManager").GetUnlockedLevels(1, false);
        Assert.Equal(new[] { 2, 2 }, open);
        Assert.Equal(2, ObscuredPrefs.GetInt("unlockedLevelClassic"));
    }

    /// <summary>
    /// Hole 1 in one shot reads PERFECT and hole 2 in two reads PAR. Hole 3 in three reads +1, and
    /// three more Next presses skip holes 4–6. 1-7, par 3, in two shots reads -1.
    /// </summary>
    [Fact]
    public void ResultTextForPerfectParOverAndUnder()
    {
        List<string> lines = new List<string>(Start) { "click NewCoursePanel1" };
        lines.AddRange(Hole(1, "show ResultUI", Next));
        lines.AddRange(Hole(2, "show ResultUI", Next));
        lines.AddRange(Hole(3, "show ResultUI", Next, Next, Next, Next));
        // 1-7 is par 3.
        lines.AddRange(Hole(2, "show ResultUI"));
        List<string> o = Script.Run(lines.ToArray());

        string[] results = o.Where(l => l.StartsWith("ResultUI")).ToArray();
        Assert.Contains("\"PERFECT!\"", results[0]);
        Assert.Contains("\"PAR\"", results[1]);
        Assert.Contains("\"+1\"", results[2]);
        Assert.Contains("\"-1\"", results[3]);
        Assert.Equal("scene 1-7", o.Last(l => l.StartsWith("scene")));
    }
}
