/*
 * Manages a pro-only battery saver that caps the frame rate at 60 while it is on. Start restores
 * the saved state (off if never saved) and updates the icon. ToggleBatterySaver flips the state
 * for pro players and updates the icon, frame rate, saved preference and GradientManager's
 * batterySaver flag. Non-pro players only get a message.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class BatterySaverController : MonoBehaviour {

    private Camera cam;
    private Image batteryIcon;
    private Sprite offIcon, onIcon;
    private bool batterySaver;
    private CameraColorBright ccb;
    private GradientManager gm;

    // Use this for initialization
    void Start()
    {
        // gm is used only by ToggleBatterySaver, so the toggle must not run before Start.
        gm = FindObjectOfType<GradientManager>();
        cam = FindObjectOfType<Camera>();

        // The saved state sets the icon, and a saved saver caps the frame rate again.
        if (ObscuredPrefs.HasKey("batterySaver"))
        {
            batterySaver = ObscuredPrefs.GetBool("batterySaver");
        }
        else
        {
            batterySaver = false;
        }
        batteryIcon = GameObject.Find("batteryIcon").GetComponent<Image>();
        offIcon = Resources.Load<Sprite>("cross");
        onIcon = Resources.Load<Sprite>("tick");
        if (batterySaver)
        {
            batteryIcon.sprite = onIcon;
            Application.targetFrameRate = 60;
        }
        else
        {
            batteryIcon.sprite = offIcon;
        }
        batteryIcon.color = cam.backgroundColor;
    }

    public void ToggleBatterySaver()
    {
        // Non-pro players get a message, and the frame rate and saved state stay unchanged.
        if (ObscuredPrefs.HasKey("hasGonePro") && ObscuredPrefs.GetInt("hasGonePro") == 1)
        {
            if (batterySaver)
            {
                batteryIcon.sprite = offIcon;
                batterySaver = false;
                // In Unity, -1 returns the frame rate to the platform default.
                Application.targetFrameRate = -1;
                ObscuredPrefs.SetBool("batterySaver", batterySaver);
                gm.batterySaver = false;
            }
            else
            {
                batteryIcon.sprite = onIcon;
                batterySaver = true;
                // Same cap Start applies when a saved saver is restored.
                Application.targetFrameRate = 60;
                ObscuredPrefs.SetBool("batterySaver", batterySaver);
                gm.batterySaver = true;
            }
        }
        else
        {
            GameObject.Find("ConsoleMsg").GetComponent<Text>().text = "You need to 'Go Pro' to use these features!";
        }
    }
}
