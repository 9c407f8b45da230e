/*
 * Runs a shuffled free-play run through "course-hole" scenes, with one instance kept alive across
 * scene loads. Start restores the saved perfect record and the bumper, chill and classic-mode
 * flags from ObscuredPrefs, and writes defaults on the first run. StartFreePlay builds and
 * shuffles the scene list for the unlocked courses of the current mode, then loads the first
 * scene. LoadNextFreePlayLevel steps through that list and reshuffles it at the end. ToggleMode
 * flips the mode and restarts the run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class FreePlayManager : MonoBehaviour {

	public static FreePlayManager instance = null;

	public List<string> scenes;
	int indexMax;
	int indexCurrent;
	string firstScene;
	string lastScene;

	public int perfectCount;
	public int perfectRecord;

	public bool bumpersOn;
	public bool chillOn;
	public bool classicModeOn;


	// Use this for initialization
	void Start () {
		// The first instance becomes the shared one, and any later copy destroys its own
		// GameObject.
		if (instance == null) {
			instance = this;
		}
		else if (instance != this) {
			Destroy(gameObject);
		}
		DontDestroyOnLoad(gameObject);

		// Each setting takes its saved value if present; otherwise the default is used and saved.
		if (ObscuredPrefs.HasKey("perfectRecordPref")) {
			perfectRecord = ObscuredPrefs.GetInt("perfectRecordPref");
		}
		else {
			perfectRecord = 1;
			ObscuredPrefs.SetInt("perfectRecordPref",perfectRecord);
		}
		if (ObscuredPrefs.HasKey("bumpersOnPref")) {
			bumpersOn = ObscuredPrefs.GetBool("bumpersOnPref");
		}
		else {
			bumpersOn = true;
			ObscuredPrefs.SetBool("bumpersOnPref",bumpersOn);
		}
		if (ObscuredPrefs.HasKey("chillOnPref")) {
			chillOn = ObscuredPrefs.GetBool("chillOnPref");
		}
		else {
			chillOn = false;
			ObscuredPrefs.SetBool("chillOnPref",chillOn);
		}
		if (ObscuredPrefs.HasKey("classicModeOnPref")) {
			classicModeOn = ObscuredPrefs.GetBool("classicModeOnPref");
		}
		else {
			classicModeOn = true;
			ObscuredPrefs.SetBool("classicModeOnPref",classicModeOn);
		}
	}

	void CreateOrderedList() {
		int level;
		// The mode picks which saved unlock count is read, and it falls back to 1 course.
		if (classicModeOn) {
			if (ObscuredPrefs.HasKey("unlockedLevelClassic")) {
				level = ObscuredPrefs.GetInt("unlockedLevelClassic");
			}
			else {
				level = 1;
			}
		}
		else {
			if (ObscuredPrefs.HasKey("unlockedLevelBoost")) {
				level = ObscuredPrefs.GetInt("unlockedLevelBoost");
			}
			else {
				level = 1;
			}
		}
		// Only 15 courses are available, so a higher saved unlock is capped.
		if (level > MyConstants.numberOfCourses) {
			level = MyConstants.numberOfCourses;
		}
		scenes = new List<string>();
		// Each unlocked course adds 9 holes. For example, level 3 gives "1-1" through "3-9", which
		// is 27 scenes.
		for (int course = 1; course <= level; course++){
			for (int hole = 1; hole <= 9; hole++){
				string scene = "" + course + "-" + hole;
				scenes.Add(scene);
			}
		}

	}

	public void StartFreePlay () {
		CreateFreePlayList();
		SceneManager.LoadScene(firstScene);
	}

	void CreateFreePlayList() {
		perfectCount = 0;
		scenes.Clear();
		CreateOrderedList();
		// With 27 scenes, indexMax is 26.
		indexMax = scenes.Count - 1;
		indexCurrent = 0;
		
		// firstScene and lastScene are read only after the shuffle, so they reflect the shuffled
		// order.
		Shuffle(scenes);
		
		firstScene = scenes[0];
		lastScene = scenes[indexMax];
	}

	public void LoadNextFreePlayLevel() {
		// An empty list means no run has been built yet, so a fresh run is started.
		if (scenes.Count > 0) {
			if (indexCurrent < indexMax) {
				indexCurrent = indexCurrent + 1;
				SceneManager.LoadScene(scenes[indexCurrent]);
			}
			else if (indexCurrent == indexMax) {
				lastScene = scenes[indexMax];
				Shuffle(scenes);
				indexCurrent = 0;
				firstScene = scenes[indexCurrent];
				// Reshuffles until the new first scene differs from the scene just played, so no
				// hole repeats across the wrap.
				while (firstScene == lastScene) {
					Shuffle(scenes);
					firstScene = scenes[indexCurrent];
				}
				firstScene = scenes[indexCurrent];
				lastScene = scenes[indexMax];
			
				SceneManager.LoadScene(firstScene);
			}
		}
		else {
			StartFreePlay();
		}
	}

	public void ToggleMode() {
		if (classicModeOn) {
			classicModeOn = false;
			ObscuredPrefs.SetBool("classicModeOnPref",classicModeOn);
		}
		else {
			classicModeOn = true;
			ObscuredPrefs.SetBool("classicModeOnPref",classicModeOn);
		}
		// The list is rebuilt because the other mode reads its own unlock count.
		StartFreePlay();
	}

	void Shuffle(List<string> myList) {
		for (int i = 0; i < myList.Count; i++) {
			string temp = myList[i];
			// The upper bound is exclusive, so randomIndex runs from i to the last index, and an
			// item may stay in place.
			int randomIndex = Random.Range(i, myList.Count);
			myList[i] = myList[randomIndex];
			myList[randomIndex] = temp;
		}
	}
}
