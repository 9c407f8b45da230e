/*
 * Tints the attached Image to the camera's background colour once, when Start runs.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class IconColor : MonoBehaviour {

    private Camera cam;
    private Image icon;

	// Use this for initialization
	public void Start () {
        cam = FindObjectOfType<Camera>();
        icon = GetComponent<Image>();
        icon.color = cam.backgroundColor;

	}
}
