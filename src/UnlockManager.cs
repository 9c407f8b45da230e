using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Counts the open courses of each mode family. Get par to unlock the next course: course 1 is
/// always open, and each course from 1 on whose stored best is at or below 0 opens the next one.
/// </summary>
public class UnlockManager : MonoBehaviour {

	public static UnlockManager instance = null;

	/// <summary>
	/// Kept across scene loads, since GPGManager and ThemeManager find it once and keep it.
	/// </summary>
	void Awake () {
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Returns {classic, boost} open-course counts, 1 to 16, and saves them as unlockedLevelClassic
	/// and unlockedLevelBoost. With post true the unlock achievement of each open course 2 to 15 is
	/// reported for mode 1 or 5, or for both when gameMode is 0.
	/// </summary>
	public int[] GetUnlockedLevels (int gameMode, bool post) {
		int classic = CountUnlocked ("bestScore");
		int boost = CountUnlocked ("bestBoostScore");
		ObscuredPrefs.SetInt ("unlockedLevelClassic", classic);
		ObscuredPrefs.SetInt ("unlockedLevelBoost", boost);

		if (post) {
			GPGManager gpgMan = FindObjectOfType<GPGManager> ();
			for (int i = 2; i <= MyConstants.numberOfCourses; i++) {
				if ((gameMode == 1 || gameMode == 0) && i <= classic)
					gpgMan.PostCourseUnlockedAchievement (1, i);
				if ((gameMode == 5 || gameMode == 0) && i <= boost)
					gpgMan.PostCourseUnlockedAchievement (5, i);
			}
		}
		return new int[] { classic, boost };
	}

	/// <summary>
	/// Counts on from course 1 and stops at the first course with no best at par or better. For
	/// example bestScore1 -2 and bestScore2 +1 give 2.
	/// </summary>
	int CountUnlocked (string bestKey) {
		int open = 1;
		while (open <= MyConstants.numberOfCourses && ObscuredPrefs.HasKey (bestKey + open) && ObscuredPrefs.GetInt (bestKey + open) <= 0) {
			open++;
		}
		return open;
	}
}
