using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// Used to reload scene after an option has been updated,
// i.e., reloads scene after a Normal/Dark/Sunny toggle button.
public class SceneReloader : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The 0.5s delay lets the option change take effect before the same scene loads again;
        // this object reloads on every Start, so it must not live in the scene it reloads without
        // being removed first.
        StartCoroutine(ReloadScene(0.5f));
	}

    // Reload scene
    IEnumerator ReloadScene(float delay){
        yield return new WaitForSeconds(delay);
        Scene scene = SceneManager.GetActiveScene();
        Debug.Log("Reloading " + scene.name);
        SceneManager.LoadScene(scene.name);
    }
}
