/*
 * Manages a pro-only alternative gradient texture setting. Start restores the saved flag (off if
 * never saved) and shows it as a tick or cross icon tinted with the camera background.
 * ToggleAltGradient flips the flag for pro players, saves it and passes the new value to
 * GradientManager and CameraColorBright. Non-pro players only get a message.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class AltGradientTexture : MonoBehaviour {

    private Camera cam;
    private Image textureIcon;
    private Sprite offIcon, onIcon;
    private bool altGradOn;
    private CameraColorBright ccb;
    private GradientManager gm;

    // Use this for initialization
    void Start () {

        ccb = FindObjectOfType<CameraColorBright>();
        gm = FindObjectOfType<GradientManager>();
        cam = FindObjectOfType<Camera>();


        // A missing key means the player never toggled it, so the feature starts off.
        if (ObscuredPrefs.HasKey("altGradOn"))
        {
            altGradOn = ObscuredPrefs.GetBool("altGradOn");
        }
        else
        {
            altGradOn = false;
        }
        textureIcon = GameObject.Find ("textureIcon").GetComponent<Image> ();
        offIcon = Resources.Load<Sprite> ("cross");
        onIcon = Resources.Load<Sprite> ("tick");
        if (altGradOn)
        {
            textureIcon.sprite = onIcon;
        }
        else
        {
            textureIcon.sprite = offIcon;
        }
        textureIcon.color = cam.backgroundColor;
    }
	
   /// <summary>
   /// gm and ccb are set in Start, so this must not run before Start.
   /// </summary>
   public void ToggleAltGradient()
    {
        // Requires both the key and a stored value of 1; anything else leaves the setting
        // unchanged.
        if (ObscuredPrefs.HasKey("hasGonePro") && ObscuredPrefs.GetInt("hasGonePro") == 1)
        {
            if (altGradOn)
            {
                textureIcon.sprite = offIcon;
                altGradOn = false;
                // Saved before GradientManager and CameraColorBright are told, so the stored value
                // and both listeners agree.
                ObscuredPrefs.SetBool("altGradOn", altGradOn);
                gm.AltGradTexture(altGradOn);
                ccb.altTexture = false;
            }
            else
            {
                textureIcon.sprite = onIcon;
                altGradOn = true;
                ObscuredPrefs.SetBool("altGradOn", altGradOn);
                gm.AltGradTexture(altGradOn);
                ccb.altTexture = true;
            }
        }
        else
        {
            // ConsoleMsg is looked up by name on each refused toggle.
            GameObject.Find("ConsoleMsg").GetComponent<Text>().text = "You need to 'Go Pro' to use these features!";
        }
    }
}
