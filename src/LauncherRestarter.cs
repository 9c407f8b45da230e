/*
 * Debug keys for testing a level: R reloads the active scene, and S, T and F toggle Time.timeScale
 * to 0.25, 0 or 2, then back to 1. Awake switches the scene's PlayerController into dev mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LauncherRestarter : MonoBehaviour {
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.R)) {
			SceneManager.LoadScene (SceneManager.GetActiveScene().name);
		}

		// Each key keeps its own flag, so a second press always restores a scale of 1, whatever
		// another key set.
		if (Input.GetKeyDown (KeyCode.S)) { 
			if (isSlow == false) {
				Time.timeScale = slowSpeed;
				isSlow = true;
			} else {
				Time.timeScale = 1;
				isSlow = false;
			}
		}

		if (Input.GetKeyDown (KeyCode.T)) { 
			if (isFrozen == false) {
				Time.timeScale = 0;
				isFrozen = true;
			} else {
				Time.timeScale = 1;
				isFrozen = false;
			}
		}

		if (Input.GetKeyDown (KeyCode.F)) { 
			if (isFast == false) {
				Time.timeScale = fastSpeed;
				isFast = true;
			} else {
				Time.timeScale = 1;
				isFast = false;
			}
		}
	}

	bool isFrozen;
	bool isSlow;
	bool isFast;
	float slowSpeed = 0.25f;
	float fastSpeed = 2f;

	public bool classicOn;

	PlayerController player;

	/// <summary>
	/// Awake runs before any Start in the scene, so these player flags are set first.
	/// </summary>
	void Awake(){
		player = FindObjectOfType<PlayerController> ();
		player.devMode = true;
		player.classicControls = classicOn;
	}

}
