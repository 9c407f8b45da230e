/*
 * Drives the pause button in a classic hole and in free play, checking the time scale, the camera
 * blur, the buttons that slide in and the scoreboard panel. Classic is the command path into
 * course 1's first hole, and With adds more commands to such a path so each case runs as one fresh
 * Script.Run. X reads the world x of a cloned pause-menu button, and its slide between -250 and 0
 * (4.2 for some free-play buttons) shows how far the animation has got. Blur reads whether the
 * main camera's BlurOptimized effect is on.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>Pause menu, restart and the scoreboard toggle in a hole.</summary>
public class PauseTests {

    static readonly string[] Classic = { "load splash", "load 0-menu", "click Canvas/ClassicButton",
        "call CourseSelectController MenuController.LoadCourse 1" };
    const string Pause = "click Canvas/PauseButton";

    static string[] With(string[] start, params string[] more) { return start.Concat(more).ToArray(); }

    static float X(string button) { return Host.Find("Canvas/" + button + "(Clone)").transform.position.x; }

    static bool Blur() { return Script.Get<BlurOptimized>("MainCamera").enabled; }

    [Fact]
    public void PauseStopsTimeAndSlidesTheButtonsInThenUnpauses()
    {
        string[] rows = { "ReplayButton", "CourseSelect", "HomeButton", "ScoreboardButton" };
        Script.Run(With(Classic, Pause, "frames 18"));
        // Pausing stops time, turns the blur on and shows the pause icon at full alpha.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Blur());
        Assert.Equal(1f, Script.Get<Image>("Canvas/PauseButton/pIcon").color.a);
        Assert.Equal(0f, X("ReplayButton"), 2);   // 0.3 s: the top row is in, the bottom row still moving
        Assert.NotEqual(0f, X("ScoreboardButton"), 2);
        Host.Execute("frames 20");
        Assert.All(rows, r => Assert.Equal(0f, X(r), 2));

        Host.Execute(Pause);
        // Unpausing undoes all three, dims the icon to 150/255, and leaves one clone of each
        // button parked at -250.
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Blur());
        Assert.Equal(150f / 255f, Script.Get<Image>("Canvas/PauseButton/pIcon").color.a, 3);
        Assert.All(rows, r => Assert.Single(Engine.Objects(), o => o.name == r + "(Clone)"));
        Assert.All(rows, r => Assert.Equal(-250f, X(r), 2));

        Host.Execute(Pause);
        // While paused, the scoreboard icon slides the board to y -20 with ok shown and next
        // hidden.
        Host.Execute("click Canvas/ScoreboardIcon");
        Host.Execute("frames 40");
        Assert.Equal(-20f, Host.Find("Canvas/Scoreboard").transform.localPosition.y, 2);
        Assert.True(Host.Find("Canvas/Scoreboard/Panel3/okBtn").activeSelf);
        Assert.False(Host.Find("Canvas/Scoreboard/Panel3/nextBtn").activeSelf);
        // Ok slides the board out to -1200 and at once clears the pause, the time stop and the
        // blur.
        Host.Execute("click Canvas/Scoreboard/Panel3/okBtn");
        Assert.Equal(-1200f, Host.Find("Canvas/Scoreboard").transform.localPosition.y, 2);
        Assert.False(Host.Find("Canvas/Scoreboard/Panel3/okBtn").activeSelf);
        Assert.False(Script.Get<PauseController>("Canvas/PauseButton").isPaused);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Blur());

        // Script.Run starts afresh, so these two checks do not depend on the state above.
        Script.Run(With(Classic, Pause, "click Canvas/CourseSelect(Clone)"));
        Assert.Equal("0-courses", SceneManager.GetActiveScene().name);
        Script.Run(With(Classic, Pause, "click Canvas/HomeButton(Clone)"));
        Assert.Equal("0-menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void RestartSceneAfterTwoShotsClearsTheScoreAndThePause()
    {
        // Two drags count as two shots, and the ball is moved so the restart can be seen putting
        // it back.
        Script.Run(With(Classic, "drag 540 360 540 100", "drag 540 360 600 100", "move Player 3 2"));
        Assert.Equal("2", Script.Text("Canvas/ShotsUI"));
        Host.Execute(Pause);
        Host.Execute("click Canvas/ReplayButton(Clone)");
        Assert.Equal(new Vector3(0, -10, 0), Host.Find("Player").transform.position);
        Assert.Equal("0", Script.Text("Canvas/ShotsUI"));
        // The restart also clears the stored hole score and the pause, and parks the replay button
        // at -250 again.
        Assert.Equal(0, Engine.Pref("score1Pref"));
        Assert.False(Script.Get<PauseController>("Canvas/PauseButton").isPaused);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Blur());
        Assert.Equal(-250f, X("ReplayButton"), 2);
    }

    [Fact]
    public void ToggleDoesNothingOnceTheHoleIsComplete()
    {
        // The drag and the target hit finish hole 1, and the 120 frames let the finish play out
        // before the toggle is tried.
        var lines = Script.Run(With(Classic, "drag 540 360 540 100", "hit Target/disc Player 5", "frames 120",
            "pref score1Pref", "click Canvas/ScoreboardIcon", "frames 40"));
        // Only lines after the pref query are searched, so the earlier menu clicks are left out;
        // no click sound there means the icon did nothing.
        Assert.DoesNotContain(lines.SkipWhile(l => !l.StartsWith("pref score1Pref")), l => l.Contains("ana_click"));
        Assert.False(Script.Get<ScoreboardManager>("Canvas/ScoreboardIcon").sbVisible);
        Assert.False(Host.Find("Canvas/Scoreboard/Panel3/okBtn").activeSelf);
        Assert.True(Host.Find("Canvas/Scoreboard/Panel3/nextBtn").activeSelf);
    }

    [Fact]
    public void FreePlayPauseShowsWallsAndChillInsteadOfReplayCoursesAndScoreboard()
    {
        Script.Run("load splash", "load 0-menu", "click Canvas/FreePlayButton", Pause, "frames 40");
        // In free play the bumper and chill buttons slide to 4.2 and home slides to 0, and the
        // classic-only buttons are never made.
        Assert.Equal(4.2f, X("BumperButton"), 2);
        Assert.Equal(4.2f, X("ChillButton"), 2);
        Assert.Equal(0f, X("HomeButton"), 2);
        Assert.DoesNotContain(Engine.Objects(), o => o.name == "ReplayButton(Clone)" || o.name == "CourseSelect(Clone)"
            || o.name == "ScoreboardButton(Clone)");
    }
}
