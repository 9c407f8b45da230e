using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every scene but the holes: the splash scene with the persistent managers, the menu
/// scenes and the dev launcher. Each holds only the objects, components, tags and inspector values
/// that the code looks up or its comments name.
/// </summary>
static class MenuScenes {

    // Menu colours: the menus are course 0, so GradientManager keeps what the scene sets; these
    // are course 1's sky and gradient.
    static readonly Color menuSky = new Color(135f / 255f, 169f / 255f, 203f / 255f);
    static readonly Color menuGrad = new Color(83f / 255f, 178f / 255f, 83f / 255f);

    /// <summary>Camera size of the menus and of juggle: a 32-unit tall, 18-unit wide view, so the
    /// juggle balls made at x -8 to 7 start inside it.</summary>
    const float viewSize = 16f;

    /// <summary>Builds the named scene; false when the name is none of these.</summary>
    public static bool Build(string name)
    {
        switch (name)
        {
            case "splash": Splash(); return true;
            case "0-menu": Menu(); return true;
            case "0-options": Options(); return true;
            case "0-console": ProConsole(); return true;
            case "0-themes": Themes(); return true;
            case "0-courses": Courses(); return true;
            case "0-adverts": Adverts(); return true;
            case "0-juggle": Juggle(); return true;
            case "launcher": Launcher(); return true;
        }
        return false;
    }

    /// <summary>
    /// The persistent managers, each on its own object as their singletons destroy their own
    /// object when a copy exists. ThemeData rides on ThemeManager's object (ThemeManager finds it
    /// once and keeps it), GPGManager starts disabled beside StartupGPG, which enables it after
    /// 1 s. Nothing in splash loads another scene; the host's next load moves on.
    /// </summary>
    static void Splash()
    {
        Kit.Obj("MySceneManager").AddComponent<MySceneManager>();
        Kit.Obj("SoundManager").AddComponent<SoundManager>();
        GameObject music = Kit.Obj("MusicManager");
        MusicManager mm = music.AddComponent<MusicManager>();
        mm.auMenu = music.AddComponent<AudioSource>();
        Kit.Obj("GradientManager").AddComponent<GradientManager>();
        Kit.Obj("GameTimeManager").AddComponent<GameTimeManager>();
        Kit.Obj("UnlockManager").AddComponent<UnlockManager>();
        GameObject theme = Kit.Obj("ThemeManager");
        theme.AddComponent<ThemeManager>();
        theme.AddComponent<ThemeData>();
        GameObject gpg = Kit.Obj("GPGManager");
        gpg.AddComponent<GPGManager>().enabled = false;
        gpg.AddComponent<StartupGPG>();
        Kit.Obj("RestartManager").AddComponent<RestartManager>();
        Kit.Obj("FreePlayManager").AddComponent<FreePlayManager>();
        // RestartManager starts here outside the menus ("splash" has no "0-"), so it writes the
        // in-game counts: the texts it looks up.
        GameObject canvas = Kit.Obj("Canvas");
        Kit.Label("RestartText", canvas);
        Kit.Label("TotalRestartText", canvas);
    }

    /// <summary>Main menu: the mode buttons (MySceneManager.SetGameMode) and the restart button
    /// that RestartSetter makes under the canvas.</summary>
    static void Menu()
    {
        GameObject canvas = MenuBase(viewSize);
        ModeButton("ClassicButton", canvas, 1, 600);
        ModeButton("SpeedrunButton", canvas, 2, 300);
        ModeButton("FreePlayButton", canvas, 3, 0);
        ModeButton("BoostButton", canvas, 5, -300);
        ModeButton("BoostSpeedrunButton", canvas, 6, -600);
    }

    /// <summary>Settings: the three free toggles, each with its icon.</summary>
    static void Options()
    {
        GameObject canvas = MenuBase(viewSize);
        BoostButtonsController boost = Toggle<BoostButtonsController>("BoostButtons", "boostIcon", canvas, 400);
        Listen(boost.gameObject, boost.BoostButtons);
        InvertedControlsController inv = Toggle<InvertedControlsController>("InvertedControls", "invIcon", canvas, 0);
        Listen(inv.gameObject, inv.InvertControls);
        AutoGooglePlayController google = Toggle<AutoGooglePlayController>("AutoGooglePlay", "googleIcon", canvas, -400);
        Listen(google.gameObject, google.ToggleAutoGoogleSignIn);
    }

    /// <summary>Pro console: the three pro toggles and ConsoleMsg, where the refusal shows.</summary>
    static void ProConsole()
    {
        GameObject canvas = MenuBase(viewSize);
        BatterySaverController battery = Toggle<BatterySaverController>("BatterySaver", "batteryIcon", canvas, 400);
        Listen(battery.gameObject, battery.ToggleBatterySaver);
        ShowFpsController fps = Toggle<ShowFpsController>("ShowFps", "fpsIcon", canvas, 0);
        Listen(fps.gameObject, fps.ToggleShowFPS);
        AltGradientTexture alt = Toggle<AltGradientTexture>("AltTexture", "textureIcon", canvas, -400);
        Listen(alt.gameObject, alt.ToggleAltGradient);
        Kit.Obj("ConsoleMsg", canvas, 0, -800).AddComponent<Text>();
    }

    /// <summary>Themes: the four previews ThemeController finds under the canvas, its info text,
    /// and the controller whose buttons step the choices.</summary>
    static void Themes()
    {
        GameObject canvas = MenuBase(viewSize);
        Preview("Pattern", "PatternSprite", canvas, 600);
        Preview("Color", "ColorSprite", canvas, 200);
        Preview("Trail", "TrailSprite", canvas, -200);
        Preview("Splash", "SplashSprite", canvas, -600);
        Kit.Label("ThemesInfoText", canvas).gameObject.AddComponent<ThemesInfoText>();
        Kit.Obj("ThemeController").AddComponent<ThemeController>();
    }

    /// <summary>
    /// Course select: fifteen panels NewCoursePanel1..15 in Content, 1000 apart, so Content at x
    /// 7500 shows course 1 and at -6500 course 15; each panel's widgets as DefineCourse finds them,
    /// locked-looking until CourseSelectController brightens it. CourseController and
    /// MenuController sit beside CourseSelectController.
    /// </summary>
    static void Courses()
    {
        GameObject canvas = MenuBase(viewSize);
        GameObject content = Kit.Obj("Content", canvas);
        Color faded = new Color(1f, 1f, 1f, 35f / 255f);
        Color clear = new Color(1f, 1f, 1f, 0f);
        for (int i = 1; i <= 15; i++)
        {
            GameObject panel = Kit.Obj("NewCoursePanel" + i, content, -7500 + 1000 * (i - 1), 0);
            panel.AddComponent<Image>();
            panel.AddComponent<Button>();
            Img("sky", panel, Color.white);
            Img("grad", panel, Color.white);
            Img("blackbg", panel, new Color(0f, 0f, 0f, 1f));
            Kit.Label("title", panel).color = faded;
            Kit.Label("parText", panel, "plays").color = faded;
            Kit.Label("parNum", panel, "0").color = faded;
            Kit.Label("bestText", panel, "best").color = faded;
            Kit.Label("bestNum", panel, "-").color = faded;
            Img("coin", panel, clear);
            Img("empty", panel, clear);
            Img("locked", panel, Color.white);
        }
        Text info = Kit.Label("infoText", canvas);
        info.transform.localPosition = new Vector3(0, 700, 0);
        Text score = Kit.Label("gameScoreText", canvas);
        score.transform.localPosition = new Vector3(0, -700, 0);

        GameObject controller = Kit.Obj("CourseSelectController");
        controller.AddComponent<CourseController>();
        controller.AddComponent<MenuController>();
        CourseSelectController csc = controller.AddComponent<CourseSelectController>();
        csc.infoText = info;
        csc.gameScoreText = score;
    }

    /// <summary>
    /// Adverts: AdMsg, the four buttons AdvertController pulses (only the watch button does
    /// anything; no store is called), and BigRestart, the scene's own restart button with the
    /// RestartText and rIcon that RestartManager finds here.
    /// </summary>
    static void Adverts()
    {
        GameObject canvas = MenuBase(viewSize);
        GameObject big = Kit.Obj("BigRestart", canvas, 0, 500);
        big.AddComponent<Image>();
        Img("rIcon", big, Color.white);
        Kit.Label("RestartText", big);
        Text msg = Kit.Label("AdMsg", canvas);
        msg.transform.localPosition = new Vector3(0, 100, 0);

        GameObject watch = Btn("WatchAdBtn", canvas, -200);
        GameObject buy = Btn("BuyGameBtn", canvas, -450);
        GameObject buyPro = Btn("BuyGameAndProBtn", canvas, -700);
        GameObject pro = Btn("GoProBtn", canvas, -950);

        AdvertController ac = Kit.Obj("AdvertController").AddComponent<AdvertController>();
        ac.AdMsg = msg;
        ac.watchAdBtn = watch;
        ac.buyGameBtn = buy;
        ac.buyGameAndProBtn = buyPro;
        ac.goProBtn = pro;
        Listen(watch, ac.ShowAd);
    }

    /// <summary>
    /// Juggle: the puck (JugglePlayerController with the LastScoreUI it does not look up), the
    /// score texts, the spikes along the bottom, a ground pad the puck starts on, and BumperMaker,
    /// which raises the side walls in this scene.
    /// </summary>
    static void Juggle()
    {
        GameObject canvas = MenuBase(viewSize);
        Kit.Label("ScoreUI", canvas, "0").transform.localPosition = new Vector3(0, 800, 0);
        Kit.Label("RecordUI", canvas, "0").transform.localPosition = new Vector3(0, 700, 0);
        Text last = Kit.Label("LastScoreUI", canvas);
        last.color = new Color(1, 1, 1, 0);

        GameObject ground = Kit.Obj("Ground", null, 0, -12, "Ground");
        ground.AddComponent<BoxCollider2D>().size = new Vector2(6, 1);
        GameObject spikes = Kit.Obj("Spikes", null, 0, -viewSize + 0.5f, "Spikes");
        spikes.AddComponent<BoxCollider2D>().size = new Vector2(18, 1);

        GameObject puck = Kit.Obj("Player", null, 0, -11);
        puck.AddComponent<SpriteRenderer>();
        puck.AddComponent<TrailRenderer>();
        puck.AddComponent<Rigidbody2D>();
        puck.AddComponent<CircleCollider2D>();
        JugglePlayerController jpc = puck.AddComponent<JugglePlayerController>();
        jpc.LastScoreUI = last;
        jpc.targetMaterial = new Material { name = "TargetLine" };
        jpc.fadedMaterial = new Material { name = "FadedLine" };

        Kit.Obj("BumperMaker").AddComponent<BumperMaker>();
    }

    /// <summary>
    /// The dev launcher: LauncherRestarter (made first, so its Awake puts the ball in dev mode
    /// before the ball wakes) beside the hole builder's layout: the camera, the ball, the target,
    /// the hole's managers and level objects. Course 2's layout, as course 1 adds the tips, which
    /// need a hole canvas. The scene is not a hole, so LevelManager loads no canvas for mode 0 and
    /// hides the PracticeNextButton it finds by tag, so one stands here. Beside them the small
    /// behaviours a dev scene tries out: a rotating object, a spinning icon, a fading text, the
    /// LeanTween test with Sphere1, a hidden sprite, two objects that show and hide themselves and
    /// a hidden scene reloader.
    /// </summary>
    static void Launcher()
    {
        Kit.Obj("Launcher").AddComponent<LauncherRestarter>().classicOn = true;
        HoleScenes.Build("2-1");
        Kit.Obj("PracticeNextButton", null, 0, 0, "PracticeNextButton");
        // In dev mode PauseController looks up no pause UI; CameraColorBright still reads it.
        Kit.Obj("PauseController").AddComponent<PauseController>();

        GameObject rotators = Kit.Obj("Rotators", null, -5, 5);
        GameObject rot = Kit.Obj("RotateObject", rotators);
        rot.AddComponent<SpriteRenderer>();
        rot.AddComponent<RotateObject>().rotateCW = true;

        GameObject ui = Kit.Obj("LauncherUI");
        GameObject spinner = Kit.Obj("IconSpinner", ui, 0, 800);
        Img("icon", spinner, Color.white);
        spinner.AddComponent<IconSpinner>().myIcon = spinner.transform.Find("icon").gameObject;
        Kit.Label("StartText", ui, "touch to start").gameObject.AddComponent<StartTextFade>();
        Kit.Obj("EnableObject", ui).AddComponent<EnableObject>();
        Kit.Obj("LevelGUI", ui).AddComponent<LevelGUIController>();
        // An option's SceneReloader, hidden until a button shows it (EnableObject); it then loads
        // the scene again, where it is hidden once more.
        GameObject reloader = Kit.Obj("SceneReloader", ui);
        reloader.AddComponent<EnableObject>();
        reloader.AddComponent<SceneReloader>();
        reloader.SetActive(false);

        Kit.Obj("TestingRigidbody").AddComponent<TestingRigidbodyCS>();
        Kit.Obj("Sphere1", null, 0, 0);
        Kit.Obj("ResMagic").AddComponent<SpriteRenderer>().gameObject.AddComponent<HideResMagic>();
    }

    // --- parts ---

    /// <summary>
    /// What every menu scene has: the main camera (CameraColorBright sets the course colours on
    /// it), the Gradient sprite (found by tag and by name), the Canvas and RestartSetter, which
    /// makes the menu restart button and has RestartManager fill it. The camera is made first so
    /// its colours are set before the icons read them.
    /// </summary>
    static GameObject MenuBase(float size)
    {
        GameObject cam = Kit.Obj("MainCamera", null, 0, 0, "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        Camera c = cam.AddComponent<Camera>();
        c.orthographic = true;
        c.orthographicSize = size;
        c.backgroundColor = menuSky;
        cam.AddComponent<CameraColorBright>();

        GameObject grad = Kit.Obj("Gradient", null, 0, 0, "Gradient");
        SpriteRenderer sr = grad.AddComponent<SpriteRenderer>();
        sr.sprite = Resources.Load<Sprite>("NormalGradient");
        sr.color = menuGrad;

        GameObject canvas = Kit.Obj("Canvas");
        canvas.AddComponent<Canvas>();
        Kit.Obj("RestartSetter").AddComponent<RestartSetter>();
        return canvas;
    }

    static Image Img(string name, GameObject parent, Color color)
    {
        Image i = Kit.Obj(name, parent).AddComponent<Image>();
        i.color = color;
        return i;
    }

    static GameObject Btn(string name, GameObject parent, float y)
    {
        GameObject b = Kit.Obj(name, parent, 0, y);
        b.AddComponent<Image>();
        b.AddComponent<Button>();
        return b;
    }

    static void Listen(GameObject button, UnityEngine.Events.UnityAction call)
    {
        button.GetComponent<Button>().onClick.AddListener(call);
    }

    /// <summary>A mode button: MySceneManager is persistent, so it is found when clicked.</summary>
    static void ModeButton(string name, GameObject canvas, int mode, float y)
    {
        Listen(Btn(name, canvas, y), () => Object.FindObjectOfType<MySceneManager>().SetGameMode(mode));
    }

    /// <summary>A settings toggle: the button with its controller, and the icon it flips.</summary>
    static T Toggle<T>(string name, string icon, GameObject canvas, float y) where T : Component
    {
        GameObject b = Btn(name, canvas, y);
        Img(icon, b, Color.white);
        return b.AddComponent<T>();
    }

    static void Preview(string name, string sprite, GameObject canvas, float y)
    {
        GameObject p = Kit.Obj(name, canvas, 0, y);
        Img(sprite, p, Color.white);
    }
}
