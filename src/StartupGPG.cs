/*
 * In the splash scene only, turns on the GPGManager component on this object one second after
 * Start. In other scenes it leaves that component as it is.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class StartupGPG : MonoBehaviour {

	MySceneManager msm;

	void Start () {
		msm = FindObjectOfType<MySceneManager>();
		if (msm.thisSceneName == "splash") {
			StartCoroutine(EnableGPGScript());
		}
	}
		
	IEnumerator EnableGPGScript() {
		// The one-second wait holds off enabling GPGManager until after scene start-up.
		yield return new WaitForSeconds(1f);
		GetComponent<GPGManager>().enabled = true;
	}


}
