/*
 * Shows and toggles the inverted-controls setting. Start reads InvertedControlsOn from
 * ObscuredPrefs, defaulting to off, and puts the tick or cross sprite on invIcon tinted to the
 * camera background. InvertControls flips the flag, swaps the sprite and saves the new value.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class InvertedControlsController : MonoBehaviour {

    private Camera cam;
    private Image invIcon;
    private Sprite offIcon;
    private Sprite onIcon;

    private bool invertedControlsOn;

    // Use this for initialization
    void Start()
    {
        cam = FindObjectOfType<Camera>();

        if (ObscuredPrefs.HasKey("InvertedControlsOn"))
        {
            invertedControlsOn = ObscuredPrefs.GetBool("InvertedControlsOn");
        }
        else
        {
            invertedControlsOn = false;
        }

        invIcon = GameObject.Find("invIcon").GetComponent<Image>();
        offIcon = Resources.Load<Sprite>("cross");
        onIcon = Resources.Load<Sprite>("tick");

        if (invertedControlsOn)
        {
            invIcon.sprite = onIcon;
        }
        else
        {
            invIcon.sprite = offIcon;
        }


        invIcon.color = cam.backgroundColor;

    }

    /// <summary>
    /// Each call flips the setting and saves it at once; the icon keeps the tint set in Start.
    /// </summary>
    public void InvertControls()
    {
        if (invertedControlsOn)
        {
            invIcon.sprite = offIcon;
            invertedControlsOn = false;
            ObscuredPrefs.SetBool("InvertedControlsOn", invertedControlsOn);
        }
        else
        {
            invIcon.sprite = onIcon;
            invertedControlsOn = true;
            ObscuredPrefs.SetBool("InvertedControlsOn", invertedControlsOn);

        }
    }
}
