/*
 * Stores a BoostButtonsOn preference, which defaults to on when nothing is saved, and shows it as
 * a tick or cross icon tinted with the camera background. BoostButtons flips and saves the flag
 * without any pro check; nothing here shows or hides buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class BoostButtonsController : MonoBehaviour
{
    private Camera cam;
    private Image boostIcon;
    private Sprite offIcon, onIcon;
    private bool boostButtonsOn;

    // Use this for initialization
    void Start()
    {
        cam = FindObjectOfType<Camera>();

        // The key is capitalised, unlike the other settings' keys, so any reader must use this
        // exact spelling.
        if (ObscuredPrefs.HasKey("BoostButtonsOn"))
        {
            boostButtonsOn = ObscuredPrefs.GetBool("BoostButtonsOn");
        }
        else
        {
            boostButtonsOn = true;
        }
        boostIcon = GameObject.Find("boostIcon").GetComponent<Image>();
        offIcon = Resources.Load<Sprite>("cross");
        onIcon = Resources.Load<Sprite>("tick");
        if (boostButtonsOn)
        {
            boostIcon.sprite = onIcon;
        }
        else
        {
            boostIcon.sprite = offIcon;
        }
        boostIcon.color = cam.backgroundColor;
    }
    /// <summary>
    /// Each call flips the flag and saves it at once, so the next Start restores it.
    /// </summary>
    public void BoostButtons()
    {
        if (boostButtonsOn)
        {
            boostIcon.sprite = offIcon;
            boostButtonsOn = false;
            ObscuredPrefs.SetBool("BoostButtonsOn", boostButtonsOn);
        }
        else
        {
            boostIcon.sprite = onIcon;
            boostButtonsOn = true;
            ObscuredPrefs.SetBool("BoostButtonsOn", boostButtonsOn);
        }
    }
}
