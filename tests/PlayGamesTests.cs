/*
 * Reads the "Play Games:" lines the engine prints to check sign-in at splash, score posting,
 * achievements and the two GPGManager UI calls. Course builds the command path that plays all nine
 * holes of a course, each with one straight drag and a hit on the target. It can add a second drag
 * on hole 1, which makes the course total one stroke worse. After keeps only the Play Games lines
 * printed after the last marker line, so each test checks just what its final steps produced.
 */
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>Google Play Games: sign-in at start, leaderboards and achievements.</summary>
public class PlayGamesTests {

    const string Boards = "call GPGManager GPGManager.ShowLeaderboards";
    const string Achievements = "call GPGManager GPGManager.ShowAchievements";

    /// <summary>The nine holes of a course from the course list, one shot each, or two on hole 1.</summary>
    static IEnumerable<string> Course(string mode, int course, bool extraShot = false)
    {
        yield return "load 0-menu";
        yield return "click Canvas/" + mode;
        yield return "call CourseSelectController MenuController.LoadCourse " + course;
        // LoadCourse has already opened hole 1, and each later hole is reached through the
        // scoreboard's next button.
        for (int h = 1; h <= 9; h++)
        {
            if (h > 1)
                yield return "click Canvas/Scoreboard/Panel3/nextBtn";
            if (extraShot && h == 1)
                yield return "drag 540 360 600 100";
            yield return "drag 540 360 540 100";
            yield return "hit Target/disc Player 5";
            yield return "frames 100";
        }
        yield return "load 0-menu";
    }

    /// <summary>The Play Games lines printed after the last line that starts with the marker.</summary>
    static List<string> After(List<string> lines, string marker)
    {
        // FindLastIndex gives -1 when no line matches, and Skip(0) then searches the whole list.
        int i = lines.FindLastIndex(l => l.StartsWith(marker));
        return lines.Skip(i + 1).Where(l => l.StartsWith("Play Games:")).ToList();
    }

    [Fact]
    public void SignsInAtStartThenPostsTheRecordsAndOpensTheUIs()
    {
        // In the expected order, the sign-in lines come before the first read of
        // GPGManager.enabled, which is False, and the read 60 frames later is True.
        var lines = Script.Run("load splash", "get GPGManager GPGManager.enabled", "frames 60",
            "get GPGManager GPGManager.enabled", "load 0-juggle", "frames 10",
            "hit Player JuggleBall(Clone) 5", "hit Player JuggleBall(Clone) 5", "load 0-menu", Boards, Achievements);
        // Audio and scene lines are dropped so that only these five lines are compared, in order.
        Assert.Equal(new[] { "auto signing in", "Play Games: sign in ok", "Sign in successful",
            "GPGManager.enabled of GPGManager = False", "GPGManager.enabled of GPGManager = True" },
            lines.Where(l => !l.StartsWith("audio") && !l.StartsWith("scene")).Take(5));
        // Each UI call signs in again first, and the board call then posts the three totals; the
        // juggle best of 2 comes from the two hits.
        Assert.Equal(new[] { "Play Games: sign in ok",
            "Play Games: score YOUR_LEADERBOARD_ID_CLASSIC_MODE_TOTAL_SCORE 0",
            "Play Games: score YOUR_LEADERBOARD_ID_BOOST_MODE_TOTAL_SCORE 0",
            "Play Games: score YOUR_LEADERBOARD_ID_JUGGLE_MODE_BEST_SCORE 2",
            "Play Games: leaderboards UI", "Play Games: sign in ok", "Play Games: achievements UI" },
            After(lines, "scene 0-menu"));
    }

    [Fact]
    public void WithoutSignInNothingIsPostedOrOpened()
    {
        var lines = Script.Run("load splash", "load 0-options", "click Canvas/AutoGooglePlay", "load splash",
            "frames 60", "signin fail", Boards, Achievements);
        // With auto sign-in off and sign-in failing, each UI call prints only its failure and
        // posts or opens nothing, and the reloaded splash does not try to sign in on its own.
        Assert.Equal(new[] { "Play Games: sign in fail", "Play Games: sign in fail" }, After(lines, "scene splash"));
        Assert.DoesNotContain("auto signing in", lines.Skip(lines.FindLastIndex(l => l == "scene splash")));
    }

    [Fact]
    public void MasterAchievementOnlyAtOrUnderTheCourseThreshold()
    {
        // Course 1's threshold is -10: -9 opens course 2 but is no mastery, -10 is.
        var lines = Script.Run(new[] { "load splash" }.Concat(Course("ClassicButton", 1, true))
            .Concat(new[] { "pref bestScore1", Achievements }).ToArray());
        // The extra shot on hole 1 leaves a total of -9, which reports one achievement at 100 and
        // no master one.
        Assert.Contains("pref bestScore1 = -9", lines);
        Assert.Equal(new[] { "Play Games: sign in ok", "Play Games: achievement YOUR_ACHIEVEMENT_ID_FAIRMOUNT 100",
            "Play Games: achievements UI" }, After(lines, "pref bestScore1"));

        lines = Script.Run(new[] { "load splash" }.Concat(Course("ClassicButton", 1))
            .Concat(new[] { "pref bestScore1", Achievements }).ToArray());
        // A clean run scores -10, and then the master achievement is reported too.
        Assert.Contains("pref bestScore1 = -10", lines);
        Assert.Contains("Play Games: achievement YOUR_ACHIEVEMENT_ID_OAK_PARK_MASTER 100", After(lines, "pref bestScore1"));
    }

    [Fact]
    public void CourseWithNoStoredTimeSkipsOnlyItsOwnBoards()
    {
        // A speedrun of course 2 only: course 1 has no time, course 2 has no boost speedrun time.
        var lines = Script.Run(new[] { "load splash" }.Concat(Course("SpeedrunButton", 2))
            .Concat(new[] { "pref bestCourse2TimePref", Boards }).ToArray());
        // Course times are stored in hundredths; only course 2's own board is posted, at ten times
        // the stored value.
        int time = ObscuredPrefs.GetInt("bestCourse2TimePref");
        Assert.True(time > 0);
        Assert.Equal(new[] { "Play Games: sign in ok",
            "Play Games: score YOUR_LEADERBOARD_ID_CLASSIC_MODE_TOTAL_SCORE 0",
            "Play Games: score YOUR_LEADERBOARD_ID_BOOST_MODE_TOTAL_SCORE 0",
            "Play Games: score YOUR_LEADERBOARD_ID_FAIRMOUNT " + time * 10,
            "Play Games: leaderboards UI" }, After(lines, "pref bestCourse2TimePref"));
    }
}
