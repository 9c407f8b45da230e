using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's ball on a hole. Classic controls shoot it with a drag and release; boost controls
/// push it while a half of the screen is held. Each shot is counted on ScoreManager, and leaving
/// the bottom or sides of the screen respawns it.
/// </summary>
public class PlayerController : MonoBehaviour {

    MySceneManager msm;
    LevelManager lm;
    ScoreManager sm;
    ThemeManager tm;
    SoundManager sndMan;
    GameTimeManager gtm;
    FreePlayManager fpMan;

    public bool devMode;
    //set by LauncherRestarter in the dev scene
    public bool classicControls;
    //true: drag and release to shoot, false: hold a side to boost

    public int collected;
    //stars collected on this hole (boost)

    public float widthOrtho;  //changes for retina resolutions
    //half the visible world width, for the side respawn edges

    public bool inWater;
    public bool isRespawning;
    public bool restartsFlashing;

    //boost buttons
    public bool BoostButtonsOn;
    public GameObject BBtn1;
    public GameObject BBtn2;
    Color colorShown;
    public Color colorHidden = new Color(1f, 1f, 1f, 0f);
    public bool LForce;
    public bool RForce;
    float sideForce = 12f;
    float upForce = 18f;

    Vector3 mousePos;
    Vector3 shot;
    Vector3 result;
    Vector3 start = new Vector3(0, 0, 0);
    //positional vectors used in math dealing with the line and shot force

    LineRenderer line;
    //line properties
    public Material targetMaterial;
    public Material fadedMaterial;

    bool invertedControlsOn;
    //used to change launcher control style

    Rigidbody2D rb;
    Material trail;
    float minLen;
    float moveSpeed;
    float normalDrag = 0.75f;
    float normalGravity = 2.2f;
    float offScreen = 1f;
    //how far past an edge the ball may go before it respawns

    /// <summary>
    /// The controls follow the mode here, before ScoreManager and GameTimeManager read them in
    /// their Start. In dev mode LauncherRestarter has chosen them.
    /// </summary>
    void Awake() {
        msm = FindObjectOfType<MySceneManager>();
        fpMan = FindObjectOfType<FreePlayManager>();
        rb = GetComponent<Rigidbody2D>();

        if (!devMode) {
            if (msm.gameMode == 3) {
                classicControls = fpMan.classicModeOn;
            }
            else {
                classicControls = msm.gameMode == 1 || msm.gameMode == 2;
            }
        }
    }

    void Start() {
        lm = FindObjectOfType<LevelManager>();
        sm = FindObjectOfType<ScoreManager>();
        tm = FindObjectOfType<ThemeManager>();
        sndMan = FindObjectOfType<SoundManager>();
        gtm = FindObjectOfType<GameTimeManager>();

        if (ObscuredPrefs.HasKey("InvertedControlsOn")) {
            invertedControlsOn = ObscuredPrefs.GetBool("InvertedControlsOn");
        }
        else {
            invertedControlsOn = false;
        }

        if (ObscuredPrefs.HasKey("BoostButtonsOn")) {
            BoostButtonsOn = ObscuredPrefs.GetBool("BoostButtonsOn");
        }
        else {
            BoostButtonsOn = true;
        }

        //Normal mode Pattern and Colors:
        if (devMode == false) {
            if (tm.randomFX) {
                tm.RandomizePattern();
                this.GetComponent<SpriteRenderer>().sprite = tm.randomUnlockedPattern;
            }
            else {
                this.GetComponent<SpriteRenderer>().sprite = tm.currentPattern;
            }
            this.GetComponent<SpriteRenderer>().color = tm.currentBall;
            trail = this.GetComponent<TrailRenderer>().material;
            trail.SetColor("_Color", tm.currentTrail);
        }
        //Pattern and Color Manager -> Developer Mode
        else if (devMode == true) {
            this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("patterns/halves");
            this.GetComponent<SpriteRenderer>().color = new Color(255f / 255f, 218f / 255f, 74f / 255f, 255f / 255f);
            trail = this.GetComponent<TrailRenderer>().material;
            trail.SetColor("_Color", new Color(253f / 255f, 255f / 255f, 149f / 255f, 255f / 255f));
        }

        minLen = 0.2f;
        //minimum length of line for the force arrow to show
        //shorter in devmode for quicker testing
        if (devMode == true) { minLen = 0.1f; }

        moveSpeed = 55;

        rb.mass = 0.4f;
        rb.angularDrag = 0.35f;
        SetExitWaterPhysics();

        // Half the visible world width: orthographic size is half the height, times width over
        // height.
        widthOrtho = Camera.main.orthographicSize * ((float)Screen.width / (float)Screen.height);

        // The buttons keep their own colour for boost controls with the option on; otherwise they
        // are hidden.
        BBtn1 = GameObject.Find("BBtn1");
        BBtn2 = GameObject.Find("BBtn2");
        colorShown = BBtn1.GetComponent<SpriteRenderer>().color;
        if (!classicControls && BoostButtonsOn) {
            SetBoostButtons(colorShown);
        }
        else {
            SetBoostButtons(colorHidden);
        }
    }

    void Update() {
        // The top is open; the bottom and the sides respawn the ball.
        if (transform.position.y < -(Camera.main.orthographicSize + offScreen) ||
            transform.position.x > widthOrtho + offScreen ||
            transform.position.x < -(widthOrtho + offScreen)) {
            lm.RespawnPlayer();
        }

        if (classicControls) {
            ClassicControls();
        }
        else {
            BoostControls();
        }
    }

    /// <summary>
    /// Drag and release anywhere, as in JugglePlayerController. The ball flies opposite the drag,
    /// or along it with inverted controls. A line shorter than minLen is no shot.
    /// </summary>
    void ClassicControls() {
        //Mouse Input F.S.M.
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = -8f;

        if (Input.GetMouseButtonDown(0) && line == null) {//touch start
            start = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            start.z = -8f;
            createLine();
        }

        else if (Input.GetMouseButton(0) && line != null) {//drag
            shot = start - mousePos;
            line.SetPosition(0, start);
            line.SetPosition(1, mousePos);

            if (shot.magnitude > minLen) {
                line.material = targetMaterial;
            }
            else {
                line.material = fadedMaterial;
            }

            if (invertedControlsOn) {
                result = -shot * moveSpeed;
            }
            else {
                result = shot * moveSpeed;
            }
        }

        else if (Input.GetMouseButtonUp(0) && line != null) {//touch end

            Destroy(line.gameObject);
            line = null;

            if (shot.magnitude >= minLen && lm.controllable) {
                rb.velocity = Vector3.zero;
                rb.AddForce(result);
                CountShot(shot.magnitude / 1200f + 0.05f);
            }
        }

        else if (line != null) {//touch end
            Destroy(line.gameObject);
            line = null;
        }
    }

    /// <summary>
    /// Holding the left half pushes right, the right half left. Only a press from no press counts
    /// a shot, so sliding across to the other side is free.
    /// </summary>
    void BoostControls() {
        // After a respawn, input waits until the touch is released.
        if (isRespawning) {
            LForce = false;
            RForce = false;
            if (!Input.GetMouseButton(0)) {
                isRespawning = false;
                if (BoostButtonsOn) {
                    SetBoostButtons(colorShown);
                }
            }
            return;
        }

        bool wasPressed = LForce || RForce;
        bool pressed = Input.GetMouseButton(0) && lm.controllable;
        RForce = pressed && Input.mousePosition.x < Screen.width / 2f;
        LForce = pressed && Input.mousePosition.x >= Screen.width / 2f;

        if (pressed && !wasPressed) {
            CountShot(0.06f);
        }

        // Both sides at once cancel sideways, leaving a push straight up.
        float side = 0f;
        if (RForce) { side += sideForce; }
        if (LForce) { side -= sideForce; }
        if (LForce || RForce) {
            rb.AddForce(new Vector2(side, upForce));
        }
    }

    /// <summary>
    /// One shot: counted while the hole is not complete, shown on the shots text of the controls
    /// in use where the canvas has one (not while free-play chill is on), stored per hole in modes
    /// 1 and 5 as RestartScene does, and a jump sound.
    /// </summary>
    void CountShot(float vol) {
        if (!lm.levelComplete) {
            sm.score++;

            GameObject shotsUI;
            if (classicControls) {
                shotsUI = GameObject.FindWithTag("ShotsUI");
            }
            else {
                shotsUI = GameObject.FindWithTag("BoostShotsUI");
            }
            if (shotsUI != null && !(msm.gameMode == 3 && fpMan.chillOn)) {
                shotsUI.GetComponent<Text>().text = sm.score.ToString();
            }

            if (msm.gameMode == 1 || msm.gameMode == 5) {
                ObscuredPrefs.SetInt("score" + sm.currentHole + "Pref", sm.score);
            }
        }

        if (!inWater) {
            sndMan.PlayJump(vol);
        }
        else {
            sndMan.PlayJumpWater(vol);
        }
    }

    void SetBoostButtons(Color col) {
        BBtn1.GetComponent<SpriteRenderer>().color = col;
        BBtn2.GetComponent<SpriteRenderer>().color = col;
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (other.CompareTag("SlowMoBubble")) {
            gtm.EnableSlowMoState();
        }
    }

    /// <summary>
    /// Leaves the water: the body gets its normal drag and gravity back.
    /// </summary>
    public void SetExitWaterPhysics() {
        inWater = false;
        rb.drag = normalDrag;
        rb.gravityScale = normalGravity;
    }

    //This draws the line during the touches:
    void createLine() {
        line = new GameObject("line").AddComponent<LineRenderer>();
        line.material = fadedMaterial;
        line.SetVertexCount(2);
        // Inverted controls swap which end of the line is wide, so the arrowhead reads the other
        // way round.
        if (invertedControlsOn == true) {
            line.SetWidth(0.35f, 0.05f);
        }
        else {
            line.SetWidth(0.05f, 0.35f);
        }
        line.useWorldSpace = true;
    }
}
