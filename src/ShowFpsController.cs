/*
 * Shows and toggles the on/off state of an FPS display setting. Start reads the saved flag and
 * sets the matching tick or cross icon. ToggleShowFPS flips the flag, saves it, and passes it on
 * to CameraColorBright, but only for players whose "hasGonePro" key is 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class ShowFpsController : MonoBehaviour {

	Camera cam;
	Image fpsIcon;
	Sprite offIcon;
	Sprite onIcon;
	bool showFPS;
	CameraColorBright ccb;


	void Start() {
		ccb = FindObjectOfType<CameraColorBright>();
		cam = FindObjectOfType<Camera>();
		// When no saved key exists the flag defaults to false, and nothing is written until the
		// first toggle.
		if (ObscuredPrefs.HasKey("showFPS")) {
			showFPS = ObscuredPrefs.GetBool("showFPS");
		} else {
			showFPS = false;
		}

		fpsIcon = GameObject.Find("fpsIcon").GetComponent<Image>();
		offIcon = Resources.Load<Sprite>("cross");
		onIcon = Resources.Load<Sprite>("tick");

		if (showFPS) {
			fpsIcon.sprite = onIcon;
		} else {
			fpsIcon.sprite = offIcon;
		}

		// The icon is tinted with the camera's background colour at start.
		fpsIcon.color = cam.backgroundColor;
	}

	public void ToggleShowFPS() {
		// Other players get only a message in the ConsoleMsg text, and the flag and icon stay
		// unchanged.
		if (ObscuredPrefs.HasKey("hasGonePro") && ObscuredPrefs.GetInt("hasGonePro") == 1) {
			if (showFPS) {
				fpsIcon.sprite = offIcon;
				showFPS = false;
				ObscuredPrefs.SetBool("showFPS", showFPS);
				ccb.showFPS = false;
			} else {
				fpsIcon.sprite = onIcon;
				showFPS = true;
				ObscuredPrefs.SetBool("showFPS", showFPS);
				ccb.showFPS = true;
			}
		} else {
			GameObject.Find("ConsoleMsg").GetComponent<Text>().text = "You need to 'Go Pro' to use these features!";
		}
	}


}
