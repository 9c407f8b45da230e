/*
 * Checks the options toggles, the pro-only console settings and the colours a hole applies. It
 * calls controller methods through host commands and reads back icons, prefs, printed labels and
 * camera colours. Fps picks out the printed frame-rate label line, so a test can tell whether the
 * FPS display is drawing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests {

    const string Refusal = "You need to 'Go Pro' to use these features!";

    static bool Fps(string line) { return line.StartsWith("label: ") && line.EndsWith(" FPS "); }

    [Fact]
    public void SettingsProConsoleAndCourseColours()
    {
        // Auto sign-in is toggled twice, so it ends ticked as it began, and reloading options
        // shows that the toggles were stored.
        Script.Run("load splash", "load 0-options",
            "call BoostButtons BoostButtonsController.BoostButtons",
            "call InvertedControls InvertedControlsController.InvertControls",
            "call AutoGooglePlay AutoGooglePlayController.ToggleAutoGoogleSignIn",
            "call AutoGooglePlay AutoGooglePlayController.ToggleAutoGoogleSignIn",
            "load 0-options");
        Assert.Equal("cross", Script.Get<Image>("boostIcon").sprite.name);
        Assert.Equal("tick", Script.Get<Image>("invIcon").sprite.name);
        Assert.Equal("tick", Script.Get<Image>("googleIcon").sprite.name);
        // The inverted-controls icon takes the camera's background colour.
        Assert.Equal(Script.Get<Camera>("MainCamera").backgroundColor, Script.Get<Image>("invIcon").color);

        // GoPro in the adverts scene unlocks the console toggles for the rest of this run.
        List<string> lines = Script.Run("load splash", "load 0-adverts", "call RestartManager RestartManager.GoPro",
            "load 0-console",
            "call BatterySaver BatterySaverController.ToggleBatterySaver",
            "get Application.targetFrameRate", "get GradientManager GradientManager.batterySaver",
            "call ShowFps ShowFpsController.ToggleShowFPS",
            "call AltTexture AltGradientTexture.ToggleAltGradient",
            "load 0-menu", "click ClassicButton", "load 3-2",
            "click Canvas/PauseButton", "pref paused", "frames 3");
        Assert.Contains("Application.targetFrameRate = 60", lines);
        Assert.Contains("GradientManager.batterySaver of GradientManager = True", lines);
        // The pref query marks when the game was paused: the FPS label appears right after the
        // hole loads and never after pausing.
        int paused = lines.IndexOf("pref paused = (none)");
        Assert.True(Fps(lines[lines.IndexOf("scene 3-2") + 1]));
        Assert.DoesNotContain(lines.GetRange(paused, lines.Count - paused), Fps);

        // Hole 3-2 sets these camera and gradient colours, and the alt gradient turned on in the
        // console replaces the sprite.
        Assert.Equal(new Color(90f / 255, 131f / 255, 133f / 255), Script.Get<Camera>("MainCamera").backgroundColor);
        SpriteRenderer grad = Script.Get<SpriteRenderer>("Gradient");
        Assert.Equal(new Color(27f / 255, 116f / 255, 152f / 255), grad.color);
        Assert.Equal("AltGradient", grad.sprite.name);

        // A saved saver caps the frame rate again after a restart.
        Script.Run("load splash");
        // The flag is written straight to ObscuredPrefs, and loading the console applies it.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetBool("batterySaver", true);
        Host.Execute("load 0-console");
        Assert.Equal(60, Application.targetFrameRate);
    }

    [Fact]
    public void ProConsoleRefusesWithoutPro()
    {
        List<string> lines = Script.Run("load splash", "load 0-console",
            "call BatterySaver BatterySaverController.ToggleBatterySaver",
            "call ShowFps ShowFpsController.ToggleShowFPS",
            "call AltTexture AltGradientTexture.ToggleAltGradient",
            "pref batterySaver", "pref showFPS", "pref altGradOn");
        // Without GoPro, each toggle shows the refusal, changes nothing and writes none of the
        // three prefs.
        Assert.Equal(Refusal, Script.Text("ConsoleMsg"));
        Assert.Equal(-1, Application.targetFrameRate);
        Assert.False(Script.Get<GradientManager>("GradientManager").batterySaver);
        Assert.DoesNotContain(lines, Fps);
        Assert.Equal("NormalGradient", Script.Get<SpriteRenderer>("Gradient").sprite.name);
        Assert.Equal(3, lines.FindAll(l => l.EndsWith(" = (none)")).Count);
        Assert.Equal("cross", Script.Get<Image>("batteryIcon").sprite.name);
    }

    [Fact]
    public void SceneNameWithoutCourseKeepsSceneColours()
    {
        List<string> lines = Script.Run("load splash", "load launcher");
        // The launcher's name holds no course, so it keeps its black camera and white gradient and
        // prints no exception.
        Assert.DoesNotContain(lines, l => l.StartsWith("exception"));
        Assert.Equal(Color.black, Script.Get<Camera>("MainCamera").backgroundColor);
        Assert.Equal(Color.white, Script.Get<SpriteRenderer>("Gradient").color);
    }
}
