/*
 * Public methods show or hide this GUI object, and Start shows it when the level loads.
 */
using UnityEngine;

public class LevelGUIController : MonoBehaviour {

    void Start() {
        enableObject();
    }

    public void enableObject() {
        gameObject.SetActive(true);
    }

    public void disableObject() {
        gameObject.SetActive(false);
    }

}
