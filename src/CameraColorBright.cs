/*
 * Applies course colours through GradientManager at start and can draw an FPS counter in the top
 * right corner. The scene name's prefix before '-' marks the main menu as "0". On other scenes a
 * PauseController is looked up and the counter is hidden while paused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class CameraColorBright : MonoBehaviour {

    GradientManager gm;
    PauseController pauCon;
    public bool showFPS;
    public bool altTexture;
    float deltaTime;
    string[] scene;

    void Start()
    {
        gm = FindObjectOfType<GradientManager>();
        gm.SetCourseColors();
        scene = SceneManager.GetActiveScene().name.Split('-');
        if (scene[0] != "0")
            pauCon = FindObjectOfType<PauseController>();

        if (ObscuredPrefs.HasKey("showFPS"))
            showFPS = ObscuredPrefs.GetBool("showFPS");
        else
            showFPS = false;
    }

	void Update()
    {
        if (showFPS)
            deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    void OnGUI()
    {
        // PauseController is only looked up outside the main menu, so the menu skips the pause
        // check.
        if (showFPS && scene[0] != "0")
        { // If not main menu
            if (!pauCon.isPaused)
            {
                DisplayFPS();
            }

        }
        else if (showFPS && scene[0] == "0")
        { // If main menu, i.e. pauCon is null
            DisplayFPS();
        }
    }

    private void DisplayFPS()
    {
        int w = Screen.width,
            h = Screen.height;
        GUIStyle style = new GUIStyle();
        // Integer maths: at a height of 1080 the band is 2160/100 = 21 pixels high and the font
        // size is 2160/90 = 24.
        Rect rect = new Rect(0, 0, w, h * 2 / 100);
        style.alignment = TextAnchor.UpperRight;
        style.fontSize = h * 2 / 90;
        style.normal.textColor = Color.white;
        // Time.deltaTime is scaled by timeScale, so dividing gives real frames; at timeScale 1 and
        // an average of 0.0167 this shows 60.
        float fps = Time.timeScale / deltaTime;
        string text = Mathf.Round(fps) + " FPS ";
        GUI.Label(rect, text, style);
    }
}
