using UnityEngine;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Builds every hole scene "C-H" (course 1-15, hole 1-9) from one layout, with only the objects,
/// components, tags and inspector values the game's code looks up or its comments name. The
/// canvas and the per-mode controllers are not here: LevelManager loads them from
/// src/Resources for the game mode. The persistent managers come from splash.
/// </summary>
static class HoleScenes {

    /// <summary>
    /// Half the view's height in world units. With the portrait screen (1080 x 1920) the view is
    /// 18 wide, x -9 to 9: the range the scoreboard's fireworks and the juggle balls use.
    /// </summary>
    public const float CameraSize = 16f;

    /// <summary>
    /// Builds the scene if the name is a hole ("1-1" to "15-9") and says whether it did.
    /// </summary>
    public static bool Build(string name)
    {
        int course, hole;
        if (!IsHole(name, out course, out hole))
            return false;

        // Camera: found as Camera.main and by FindObjectOfType<Camera>; the blur is switched by
        // LevelManager, PauseController and HitTarget, the shake played by HitTarget, and
        // CameraColorBright sets the course colours at start.
        GameObject cam = Kit.Obj("MainCamera", null, 0, 0, "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        Camera camera = cam.AddComponent<Camera>();
        camera.orthographic = true;
        camera.orthographicSize = CameraSize;
        cam.AddComponent<BlurOptimized>();
        cam.AddComponent<CameraColorBright>();
        cam.AddComponent<PerlinShake>();

        // The ground sprite GradientManager colours, found by tag and by name.
        Kit.Obj("Gradient", null, 0, -CameraSize / 2, "Gradient").AddComponent<SpriteRenderer>();

        // The hole's managers. ScoreManager stays in the scene, made before LevelManager loads the
        // canvas, so its Start (which reads the hole number) runs before the scoreboard's.
        Kit.Obj("ScoreManager").AddComponent<ScoreManager>();
        Kit.Obj("LevelManager").AddComponent<LevelManager>();
        Kit.Obj("BumperMaker").AddComponent<BumperMaker>();
        // Tips are only written for course 1, and LevelManager only asks for them where a
        // TipManager exists.
        if (course == 1)
            Kit.Obj("TipManager").AddComponent<TipManager>();

        // The ball.
        GameObject player = Kit.Obj("Player", null, 0, -10, "Player");
        PlayerController pc = player.AddComponent<PlayerController>();
        pc.targetMaterial = new Material { name = "TargetLine" };
        pc.fadedMaterial = new Material { name = "FadedLine" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<CircleCollider2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<TrailRenderer>();

        // The boost buttons PlayerController finds by name, in the lower corners.
        Kit.Obj("BBtn1", null, -7, -14).AddComponent<SpriteRenderer>();
        Kit.Obj("BBtn2", null, 7, -14).AddComponent<SpriteRenderer>();

        // The target: LevelManager finds "Target/disc".
        GameObject target = Kit.Obj("Target", null, 0, 8);
        GameObject disc = Kit.Obj("disc", target);
        disc.AddComponent<HitTarget>();
        disc.AddComponent<CircleCollider2D>();
        disc.AddComponent<SpriteRenderer>();

        // HitTarget hides the slow-motion bubble unless its roll keeps it.
        GameObject bubble = Kit.Obj("SlowMoBubble", null, 0, 2, "SlowMoBubble");
        bubble.AddComponent<CircleCollider2D>().isTrigger = true;
        bubble.AddComponent<SpriteRenderer>();

        // The boost modes' stars; the third is a small one.
        Star("Star1", -4, 0, false);
        Star("Star2", 4, 0, false);
        Star("Star3", 0, 4, true);

        // A crate, put back by LevelManager.RestartScene.
        GameObject crate = Kit.Obj("Crate", null, 5, -6);
        crate.AddComponent<CrateController>();
        crate.AddComponent<Rigidbody2D>();
        crate.AddComponent<BoxCollider2D>();
        crate.AddComponent<SpriteRenderer>();

        return true;
    }

    static void Star(string name, float x, float y, bool small)
    {
        GameObject star = Kit.Obj(name, null, x, y);
        float size = small ? MyConstants.smallCollectableStar : MyConstants.normalCollectableStar;
        star.transform.localScale = new Vector3(size, size, size);
        star.AddComponent<CollectableController>().isSmall = small;
        star.AddComponent<CircleCollider2D>().isTrigger = true;
        star.AddComponent<SpriteRenderer>();
    }

    /// <summary>
    /// "C-H" with a course of 1 to 15 and a hole of 1 to 9, written without leading zeros.
    /// </summary>
    static bool IsHole(string name, out int course, out int hole)
    {
        course = hole = 0;
        string[] parts = (name ?? "").Split('-');
        if (parts.Length != 2 || !int.TryParse(parts[0], out course) || !int.TryParse(parts[1], out hole))
            return false;
        return course >= 1 && course <= 15 && hole >= 1 && hole <= 9
            && parts[0] == course.ToString() && parts[1] == hole.ToString();
    }
}
