/*
 * Stores whether Google sign-in should happen automatically and shows the choice as a tick or
 * cross icon. Unlike the pro toggles, it has no pro check and defaults to on when nothing is
 * saved. It only saves the preference; nothing here signs in.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class AutoGooglePlayController : MonoBehaviour {

    private Camera cam;
    private Image googleIcon;
    private Sprite offIcon, onIcon;
    private bool autoGoogleSignIn;

    // Use this for initialization
    void Start()
    {
        cam = FindObjectOfType<Camera>();
        if (ObscuredPrefs.HasKey("autoGoogleSignIn"))
        {
            autoGoogleSignIn = ObscuredPrefs.GetBool("autoGoogleSignIn");
        }
        else
        {
            // With no saved key, auto sign-in counts as enabled.
            autoGoogleSignIn = true;
        }
        googleIcon = GameObject.Find("googleIcon").GetComponent<Image>();
        offIcon = Resources.Load<Sprite>("cross");
        onIcon = Resources.Load<Sprite>("tick");
        if (autoGoogleSignIn)
        {
            googleIcon.sprite = onIcon;
        }
        else
        {
            googleIcon.sprite = offIcon;
        }
        googleIcon.color = cam.backgroundColor;
    }

    /// <summary>
    /// Each call flips the flag and saves it at once, so the next Start restores the new value.
    /// </summary>
    public void ToggleAutoGoogleSignIn()
    {
        if (autoGoogleSignIn)
        {
            googleIcon.sprite = offIcon;
            autoGoogleSignIn = false;
            ObscuredPrefs.SetBool("autoGoogleSignIn", autoGoogleSignIn);
        }
        else
        {
            googleIcon.sprite = onIcon;
            autoGoogleSignIn = true;
            ObscuredPrefs.SetBool("autoGoogleSignIn", autoGoogleSignIn);
        }
    }
}
