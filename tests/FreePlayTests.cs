/*
 * Drives free play from the menu and checks the random hole order, the par display, practice
 * speed, the walls and chill toggles, the perfect streak and the mode switch. Do runs commands in
 * the state left by Script.Run, Scene reads the active scene's name, and Alpha reads an Image's
 * alpha to tell a lit icon from a dimmed one. Because the holes are shuffled, the tests check
 * patterns such as a course-1 hole name or no repeats rather than fixed scenes.
 */
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Free play (mode 3): shuffled unlocked holes, par, walls and chill, perfect streak, practice speed.
/// </summary>
public class FreePlayTests {

    static void Do(params string[] lines) { foreach (string l in lines) Host.Execute(l); }

    static string Scene() { return SceneManager.GetActiveScene().name; }

    static float Alpha(string path) { return Script.Get<Image>(path).color.a; }

    /// <summary>
    /// On entry the first hole is one of 1-1 to 1-9, its par is on ParUI, the time scale is 0.33
    /// and the speed icon is lit.
    /// </summary>
    [Fact]
    public void FreePlayRunsShuffledHolesWithTogglesStreakAndPracticeSpeed()
    {
        Script.Run("load splash", "load 0-menu", "click Canvas/FreePlayButton");
        string first = Scene();
        Assert.Matches("^1-[1-9]$", first);
        Assert.Equal(Script.Get<ScoreManager>("ScoreManager").GetHolePar(first).ToString(), Script.Text("Canvas/ParUI"));
        Assert.Equal(0.33f, Time.timeScale);
        Assert.Equal(1f, Alpha("Canvas/PracticeSpeedButton/pracIcon"));

        // One click sets full speed and dims the icon to 150/255 ≈ 0.588. Pressed again while
        // paused, it leaves timeScale at 0 but relights the icon and saves the pref as 1.
        Do("click Canvas/PracticeSpeedButton");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(150f / 255f, Alpha("Canvas/PracticeSpeedButton/pracIcon"), 3);
        Do("click Canvas/PauseButton", "click Canvas/PracticeSpeedButton");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1f, Alpha("Canvas/PracticeSpeedButton/pracIcon"));
        Assert.Equal(1, ObscuredPrefs.GetInt("practiceSpeedPref"));

        // Walls off hides both side colliders and stores false, and a second click restores both
        // and stores true.
        Do("click Canvas/BumperButton(Clone)");
        Assert.False(Host.Find("LeftCollider").activeSelf || Host.Find("RightCollider").activeSelf);
        Assert.Equal("walls off", Script.Text("Canvas/BumperButton(Clone)/bText"));
        Assert.False(ObscuredPrefs.GetBool("bumpersOnPref"));
        Do("click Canvas/BumperButton(Clone)");
        Assert.True(Host.Find("LeftCollider").activeSelf && Host.Find("RightCollider").activeSelf);
        Assert.True(ObscuredPrefs.GetBool("bumpersOnPref"));

        string par = Script.Text("Canvas/ParUI");
        // Chill empties the shot and par texts. A second click brings back the same par, and by
        // then the game is unpaused at 0.33.
        Do("click Canvas/ChillButton(Clone)");
        Assert.Equal("", Script.Text("Canvas/ShotsUI") + Script.Text("Canvas/ParUI"));
        Do("click Canvas/ChillButton(Clone)");
        Assert.Equal(par, Script.Text("Canvas/ParUI"));
        Assert.False(Script.Get<PauseController>("Canvas/PauseButton").isPaused);
        Assert.Equal(0.33f, Time.timeScale);
        Do("frames 30");

        // Two one-shot holes: the second passes the first-run record of 1; a two-shot hole resets.
        for (int i = 0; i < 3; i++)
        {
            // Rounds 0 and 1 take one shot each, so the streak reads 1 and then 2. Round 2 takes
            // two shots, which drops perfectCount to 0 while the record keeps 2.
            Do("drag 540 900 540 1300");
            if (i == 2)
                Do("drag 540 900 540 1300");
            Do("hit Target/disc Player 5", "frames 150");
            if (i < 2)
                Assert.Equal((i + 1).ToString(), Script.Text("Canvas/PerfectsUI"));
            string before = Scene();
            // Next must load a course-1 hole different from the one just played.
            Do("click Canvas/PracticeButtons/NextButton");
            Assert.Matches("^1-[1-9]$", Scene());
            Assert.NotEqual(before, Scene());
        }
        Assert.Equal(2, ObscuredPrefs.GetInt("perfectRecordPref"));
        Assert.Equal(0, Script.Get<FreePlayManager>("FreePlayManager").perfectCount);

        // The mode button turns classic mode off and moves the par to BoostParUI, leaving ParUI
        // empty, at a time scale of 0.5.
        Do("click Canvas/PracticeButtons/ModeButton");
        Assert.False(ObscuredPrefs.GetBool("classicModeOnPref"));
        Assert.Equal(Script.Get<ScoreManager>("ScoreManager").GetHolePar(Scene()).ToString(), Script.Text("Canvas/BoostParUI"));
        Assert.Equal("", Script.Text("Canvas/ParUI"));
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void FreePlayListHoldsTheOpenCoursesCappedAt15()
    {
        // The 70 frames let the sign-in recount run before the unlock pref is overwritten. With 3
        // open courses the list holds 27 distinct holes, and with 20 it holds min(20, 15) × 9 =
        // 135. Every course number is within range, and the current scene is in the list.
        foreach (int open in new[] { 3, 20 })
        {
            // After the sign-in, which recounts the unlocks from the bests.
            Script.Run("load splash", "frames 70");
            ObscuredPrefs.SetInt("unlockedLevelClassic", open);
            Do("load 0-menu", "click Canvas/FreePlayButton");
            List<string> scenes = Script.Get<FreePlayManager>("FreePlayManager").scenes;
            int courses = System.Math.Min(open, 15);
            Assert.Equal(courses * 9, scenes.Distinct().Count());
            Assert.All(scenes, s => Assert.InRange(int.Parse(s.Split('-')[0]), 1, courses));
            Assert.Contains(Scene(), scenes);
        }
    }

    [Fact]
    public void NoHoleTwiceInARowAcrossReshuffles()
    {
        Script.Run("load splash", "load 0-menu", "click Canvas/FreePlayButton");
        FreePlayManager fp = Script.Get<FreePlayManager>("FreePlayManager");
        // Over 40 rounds, the hole at index 8 after eight loads must differ from the first hole
        // after the ninth load, and the list must still hold nine distinct holes.
        for (int round = 0; round < 40; round++)
        {
            for (int i = 0; i < 8; i++)
                fp.LoadNextFreePlayLevel();
            string last = fp.scenes[8];
            fp.LoadNextFreePlayLevel();
            Assert.NotEqual(last, fp.scenes[0]);
            Assert.Equal(9, fp.scenes.Distinct().Count());
        }
    }

    [Fact]
    public void HoleParIsMinusOneForAnUnknownScene()
    {
        Script.Run("load splash", "load 0-menu", "click Canvas/FreePlayButton");
        // An unknown course "16-1" and a badly formed "1-01" both give a par of -1, once in each
        // mode.
        Assert.Equal(-1, Script.Get<ScoreManager>("ScoreManager").GetHolePar("16-1"));
        Do("click Canvas/PracticeButtons/ModeButton");
        Assert.Equal(-1, Script.Get<ScoreManager>("ScoreManager").GetHolePar("1-01"));
    }
}
