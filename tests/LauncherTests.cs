/*
 * Checks the launcher's dev settings and its small scripted behaviours, then the walls, GUI
 * toggles and crate reset in a classic hole. Scenes start with Script.Run, and later commands go
 * through JuggleTests.More, which returns what they printed. classicHole is the command path from
 * splash into a classic hole through the first course panel, and two tests share it.
 * BumpersPlacedFromCameraView builds the walls itself after fixing the camera, so their sizes and
 * places can be traced from known view numbers.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The dev launcher and the small behaviours: time keys, tweens, show and hide, the reloader,
/// crates and the walls BumperMaker builds.
/// </summary>
public class LauncherTests {

    static System.Collections.Generic.List<string> More(params string[] lines) { return JuggleTests.More(lines); }

    static readonly string[] classicHole = { "load splash", "load 0-menu", "click Canvas/ClassicButton", "click NewCoursePanel1" };

    [Fact]
    public void Launcher()
    {
        Script.Run("load splash", "load launcher");
        PlayerController pc = Script.Get<PlayerController>("Player");
        Assert.True(pc.devMode && pc.classicControls);
        // Each key sets its scale on the first press and puts 1 back on the second, so every key
        // toggles.
        foreach (var (key, scale) in new[] { ("S", 0.25f), ("T", 0f), ("F", 2f) })
        {
            More("key " + key);
            Assert.Equal(scale, Time.timeScale);
            More("key " + key);
            Assert.Equal(1f, Time.timeScale);
        }

        Assert.Equal(0f, Script.Get<SpriteRenderer>("RotateObject").color.a);
        // After 120 frames each rotator has turned into the range checked below.
        More("frames 120");
        Assert.InRange(Host.Find("RotateObject").transform.eulerAngles.z, 270f, 300f);
        Assert.InRange(Host.Find("IconSpinner/icon").transform.eulerAngles.z, 10f, 90f);
        Assert.True(Script.Get<UnityEngine.UI.Text>("StartText").color.a > 1f);
        Transform sphere = Host.Find("Sphere1").transform;
        Assert.Equal(270f, sphere.eulerAngles.z, 2);
        Assert.True(sphere.position.z > 0f);
        Assert.False(Script.Get<SpriteRenderer>("ResMagic").enabled);

        foreach (string c in new[] { "EnableObject EnableObject", "LevelGUI LevelGUIController" })
        {
            // The first word of each entry is both the object's path and the object the call is
            // made on.
            string path = c.Split(' ')[0];
            More("call " + c + ".disableObject");
            Assert.False(Host.Find(path).activeSelf);
            More("call " + c + ".enableObject");
            Assert.True(Host.Find(path).activeSelf);
        }
        // Enabling SceneReloader prints a reload within 30 frames, and R then loads the launcher
        // scene again.
        Assert.Contains("Reloading launcher", More("call SceneReloader EnableObject.enableObject", "frames 30"));
        Assert.Contains("scene launcher", More("key R"));

        Script.Run(classicHole);
        // In a classic hole only the top wall is on, while the juggle scene has its side walls on.
        Assert.True(Host.Find("TopCollider").activeSelf);
        Assert.False(Host.Find("LeftCollider").activeSelf || Host.Find("RightCollider").activeSelf);
        More("call Canvas/Scoreboard GameGUIController.disableObject");
        Assert.False(Host.Find("Canvas/Scoreboard").activeSelf);
        More("call Canvas/Scoreboard GameGUIController.enableObject");
        Assert.True(Host.Find("Canvas/Scoreboard").activeSelf);

        Transform crate = Host.Find("Crate").transform;
        crate.rotation = Quaternion.Euler(0, 0, 40);
        // RestartScene puts the moved and turned crate back at its start with no rotation.
        More("move Crate 1 9", "call LevelManager LevelManager.RestartScene");
        Assert.Equal(new Vector3(5, -6, 0), crate.position);
        Assert.Equal(0f, crate.eulerAngles.z);
    }

    /// <summary>Walls around a camera at (3, 2) showing 9 x 16 units: half-width 4.5, half-height 8.</summary>
    [Fact]
    public void BumpersPlacedFromCameraView()
    {
        Script.Run("load splash", "load 0-juggle");
        Camera.main.transform.position = new Vector3(3, 2, -10);
        Camera.main.orthographicSize = 8;
        Transform walls = new GameObject("Walls").AddComponent<BumperMaker>().transform;
        Engine.Frame();
        Transform top = walls.Find("TopCollider"), left = walls.Find("LeftCollider"), right = walls.Find("RightCollider");
        // Right wall x is 3 + 4.5 + 2 (half its width of 4) = 9.5, and the left wall mirrors it at
        // -3.5. Its y scale of 1016 is the view's 16 plus 1000, so centred at 502 it spans from
        // -6, the view's bottom edge, up to 1010. The top wall, centred at 1008 with height 4,
        // also reaches 1010.
        Assert.Equal(new Vector3(9, 4, 4), top.localScale);
        Assert.Equal(new Vector3(3, 1008, 0), top.position);
        Assert.Equal(new Vector3(4, 1016, 4), right.localScale);
        Assert.Equal(new Vector3(9.5f, 502, 0), right.position);
        Assert.Equal(new Vector3(-3.5f, 502, 0), left.position);
        Assert.True(left.gameObject.activeSelf && right.gameObject.activeSelf);
    }

    [Fact]
    public void CrateResetClearsVelocityAndSleepsBelowView()
    {
        Script.Run(classicHole);
        Rigidbody2D crb = Script.Get<Rigidbody2D>("Crate");
        crb.velocity = new Vector2(0, -4);
        More("frames 1");
        // A falling crate stays awake; once it is at y -22, below the view, it is put to sleep on
        // the next frame.
        Assert.False(crb.IsSleeping());
        crb.position = new Vector2(5, -22);
        More("frames 1");
        Assert.True(crb.IsSleeping());

        crb.velocity = new Vector2(3, -4);
        crb.angularVelocity = 90;
        // RestartScene clears both linear and angular velocity and wakes the body again.
        More("call LevelManager LevelManager.RestartScene");
        Assert.Equal(Vector2.zero, crb.velocity);
        Assert.Equal(0f, crb.angularVelocity);
        Assert.False(crb.IsSleeping());
    }
}
