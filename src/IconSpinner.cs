/*
 * Spins myIcon one full turn about z every 12 seconds, looping forever and ignoring time scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class IconSpinner : MonoBehaviour {

    public GameObject myIcon;

	// Use this for initialization
	void Start () {

        RectTransform rt = myIcon.GetComponent<RectTransform>();


        LeanTween.rotateAround(rt, new Vector3(0f, 0f, 360f), 360f, 12).setLoopClamp().setIgnoreTimeScale(true);

    }

}
