/*
 * Fades this object's text colour toward endColor after one second and then plays the fade back
 * and forth.
 */
using UnityEngine;

public class StartTextFade : MonoBehaviour {

	Color endColor = new Color(1f,1f,1f,1.2f);

	void Start() {
		LeanTween.textColor(GetComponent<RectTransform>(), endColor, 1.5f).setEase(LeanTweenType.easeInOutSine).setDelay(1f).setLoopPingPong(0);     
	}


}
