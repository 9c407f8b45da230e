/*
 * Once at start, sets this object's Text colour to the first found camera's background colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonTextColor : MonoBehaviour {

    private Camera cam;
    private Text txt;

    // Use this for initialization
    void Start () {
        cam = FindObjectOfType<Camera>();
        txt = GetComponent<Text>();
        txt.color = cam.backgroundColor;
    }
}
