/*
 * Turns a course number from the course select screen into the prefs the hole scenes read, then
 * loads that course's first hole. It reads the mode from MySceneManager, and the title and gold
 * targets from CourseController, whose Awake must already have filled its arrays. Pars come from
 * this class's own 15 by 9 tables, chosen by whether the mode is a boost mode. Mode-specific bests
 * are copied from per-course keys into shared keys through CopyInt and CopyFloat, and the last
 * course played in that mode is recorded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Starts a course from the course select screen. The course's title, gold target, pars and
/// bests are copied into the keys the holes read, then its first hole loads.
/// </summary>
public class MenuController : MonoBehaviour
{
	// Pars by course (row) and hole (column), from MyConstants.
	int[,] pars = {
		{ MyConstants.par1_1, MyConstants.par1_2, MyConstants.par1_3, MyConstants.par1_4, MyConstants.par1_5, MyConstants.par1_6, MyConstants.par1_7, MyConstants.par1_8, MyConstants.par1_9 },
		{ MyConstants.par2_1, MyConstants.par2_2, MyConstants.par2_3, MyConstants.par2_4, MyConstants.par2_5, MyConstants.par2_6, MyConstants.par2_7, MyConstants.par2_8, MyConstants.par2_9 },
		{ MyConstants.par3_1, MyConstants.par3_2, MyConstants.par3_3, MyConstants.par3_4, MyConstants.par3_5, MyConstants.par3_6, MyConstants.par3_7, MyConstants.par3_8, MyConstants.par3_9 },
		{ MyConstants.par4_1, MyConstants.par4_2, MyConstants.par4_3, MyConstants.par4_4, MyConstants.par4_5, MyConstants.par4_6, MyConstants.par4_7, MyConstants.par4_8, MyConstants.par4_9 },
		{ MyConstants.par5_1, MyConstants.par5_2, MyConstants.par5_3, MyConstants.par5_4, MyConstants.par5_5, MyConstants.par5_6, MyConstants.par5_7, MyConstants.par5_8, MyConstants.par5_9 },
		{ MyConstants.par6_1, MyConstants.par6_2, MyConstants.par6_3, MyConstants.par6_4, MyConstants.par6_5, MyConstants.par6_6, MyConstants.par6_7, MyConstants.par6_8, MyConstants.par6_9 },
		{ MyConstants.par7_1, MyConstants.par7_2, MyConstants.par7_3, MyConstants.par7_4, MyConstants.par7_5, MyConstants.par7_6, MyConstants.par7_7, MyConstants.par7_8, MyConstants.par7_9 },
		{ MyConstants.par8_1, MyConstants.par8_2, MyConstants.par8_3, MyConstants.par8_4, MyConstants.par8_5, MyConstants.par8_6, MyConstants.par8_7, MyConstants.par8_8, MyConstants.par8_9 },
		{ MyConstants.par9_1, MyConstants.par9_2, MyConstants.par9_3, MyConstants.par9_4, MyConstants.par9_5, MyConstants.par9_6, MyConstants.par9_7, MyConstants.par9_8, MyConstants.par9_9 },
		{ MyConstants.par10_1, MyConstants.par10_2, MyConstants.par10_3, MyConstants.par10_4, MyConstants.par10_5, MyConstants.par10_6, MyConstants.par10_7, MyConstants.par10_8, MyConstants.par10_9 },
		{ MyConstants.par11_1, MyConstants.par11_2, MyConstants.par11_3, MyConstants.par11_4, MyConstants.par11_5, MyConstants.par11_6, MyConstants.par11_7, MyConstants.par11_8, MyConstants.par11_9 },
		{ MyConstants.par12_1, MyConstants.par12_2, MyConstants.par12_3, MyConstants.par12_4, MyConstants.par12_5, MyConstants.par12_6, MyConstants.par12_7, MyConstants.par12_8, MyConstants.par12_9 },
		{ MyConstants.par13_1, MyConstants.par13_2, MyConstants.par13_3, MyConstants.par13_4, MyConstants.par13_5, MyConstants.par13_6, MyConstants.par13_7, MyConstants.par13_8, MyConstants.par13_9 },
		{ MyConstants.par14_1, MyConstants.par14_2, MyConstants.par14_3, MyConstants.par14_4, MyConstants.par14_5, MyConstants.par14_6, MyConstants.par14_7, MyConstants.par14_8, MyConstants.par14_9 },
		{ MyConstants.par15_1, MyConstants.par15_2, MyConstants.par15_3, MyConstants.par15_4, MyConstants.par15_5, MyConstants.par15_6, MyConstants.par15_7, MyConstants.par15_8, MyConstants.par15_9 }
	};

	// Boost pars, laid out the same way.
	int[,] parsB = {
		{ MyConstants.par1_1B, MyConstants.par1_2B, MyConstants.par1_3B, MyConstants.par1_4B, MyConstants.par1_5B, MyConstants.par1_6B, MyConstants.par1_7B, MyConstants.par1_8B, MyConstants.par1_9B },
		{ MyConstants.par2_1B, MyConstants.par2_2B, MyConstants.par2_3B, MyConstants.par2_4B, MyConstants.par2_5B, MyConstants.par2_6B, MyConstants.par2_7B, MyConstants.par2_8B, MyConstants.par2_9B },
		{ MyConstants.par3_1B, MyConstants.par3_2B, MyConstants.par3_3B, MyConstants.par3_4B, MyConstants.par3_5B, MyConstants.par3_6B, MyConstants.par3_7B, MyConstants.par3_8B, MyConstants.par3_9B },
		{ MyConstants.par4_1B, MyConstants.par4_2B, MyConstants.par4_3B, MyConstants.par4_4B, MyConstants.par4_5B, MyConstants.par4_6B, MyConstants.par4_7B, MyConstants.par4_8B, MyConstants.par4_9B },
		{ MyConstants.par5_1B, MyConstants.par5_2B, MyConstants.par5_3B, MyConstants.par5_4B, MyConstants.par5_5B, MyConstants.par5_6B, MyConstants.par5_7B, MyConstants.par5_8B, MyConstants.par5_9B },
		{ MyConstants.par6_1B, MyConstants.par6_2B, MyConstants.par6_3B, MyConstants.par6_4B, MyConstants.par6_5B, MyConstants.par6_6B, MyConstants.par6_7B, MyConstants.par6_8B, MyConstants.par6_9B },
		{ MyConstants.par7_1B, MyConstants.par7_2B, MyConstants.par7_3B, MyConstants.par7_4B, MyConstants.par7_5B, MyConstants.par7_6B, MyConstants.par7_7B, MyConstants.par7_8B, MyConstants.par7_9B },
		{ MyConstants.par8_1B, MyConstants.par8_2B, MyConstants.par8_3B, MyConstants.par8_4B, MyConstants.par8_5B, MyConstants.par8_6B, MyConstants.par8_7B, MyConstants.par8_8B, MyConstants.par8_9B },
		{ MyConstants.par9_1B, MyConstants.par9_2B, MyConstants.par9_3B, MyConstants.par9_4B, MyConstants.par9_5B, MyConstants.par9_6B, MyConstants.par9_7B, MyConstants.par9_8B, MyConstants.par9_9B },
		{ MyConstants.par10_1B, MyConstants.par10_2B, MyConstants.par10_3B, MyConstants.par10_4B, MyConstants.par10_5B, MyConstants.par10_6B, MyConstants.par10_7B, MyConstants.par10_8B, MyConstants.par10_9B },
		{ MyConstants.par11_1B, MyConstants.par11_2B, MyConstants.par11_3B, MyConstants.par11_4B, MyConstants.par11_5B, MyConstants.par11_6B, MyConstants.par11_7B, MyConstants.par11_8B, MyConstants.par11_9B },
		{ MyConstants.par12_1B, MyConstants.par12_2B, MyConstants.par12_3B, MyConstants.par12_4B, MyConstants.par12_5B, MyConstants.par12_6B, MyConstants.par12_7B, MyConstants.par12_8B, MyConstants.par12_9B },
		{ MyConstants.par13_1B, MyConstants.par13_2B, MyConstants.par13_3B, MyConstants.par13_4B, MyConstants.par13_5B, MyConstants.par13_6B, MyConstants.par13_7B, MyConstants.par13_8B, MyConstants.par13_9B },
		{ MyConstants.par14_1B, MyConstants.par14_2B, MyConstants.par14_3B, MyConstants.par14_4B, MyConstants.par14_5B, MyConstants.par14_6B, MyConstants.par14_7B, MyConstants.par14_8B, MyConstants.par14_9B },
		{ MyConstants.par15_1B, MyConstants.par15_2B, MyConstants.par15_3B, MyConstants.par15_4B, MyConstants.par15_5B, MyConstants.par15_6B, MyConstants.par15_7B, MyConstants.par15_8B, MyConstants.par15_9B }
	};

	/// <summary>
	/// Prepares hole 1 of the course for the current mode and loads scene "N-1". Keys with no
	/// stored best are deleted, so the holes show no best from another course.
	/// </summary>
	public void LoadCourse (int course)
	{
		// Both objects must be in the loaded scenes when a course button calls this, since their
		// fields are read straight away.
		MySceneManager msm = FindObjectOfType<MySceneManager> ();
		CourseController cCon = FindObjectOfType<CourseController> ();
		// Modes 5 and 6 take the boost gold and pars; every other mode, free play included, takes
		// the classic values.
		bool boost = msm.gameMode == 5 || msm.gameMode == 6;

		// The course is counted from 1 and the arrays from 0, so course 1 reads index 0. A course
		// outside the array length throws here, before any pref is written.
		ObscuredPrefs.SetString ("courseTitlePref", cCon.titleArray [course - 1]);
		if (boost)
			ObscuredPrefs.SetInt ("goldPref", cCon.goldArrayB [course - 1]);
		else
			ObscuredPrefs.SetInt ("goldPref", cCon.goldArray [course - 1]);

		// Writes par1Pref to par9Pref. For example, hole 2 of course 3 gets pars[2, 1], which is
		// MyConstants.par3_2.
		for (int h = 1; h <= 9; h++) {
			if (boost)
				ObscuredPrefs.SetInt ("par" + h + "Pref", parsB [course - 1, h - 1]);
			else
				ObscuredPrefs.SetInt ("par" + h + "Pref", pars [course - 1, h - 1]);
		}
		// Puts the hole counter back to 1; LoadNextHole raises it as the player moves through the
		// course.
		ObscuredPrefs.SetInt ("currentHolePref", 1);

		// Modes 1 and 5 copy one int best score. Modes 2 and 6 copy an int course time plus nine
		// float hole times. Any other mode copies no best and records no last course.
		if (msm.gameMode == 1) {
			// For example, course 4 copies bestScore4 into bestScorePref. UnlockManager and
			// CourseController.GetGameScore read the same bestScoreN key.
			CopyInt ("bestScore" + course, "bestScorePref");
			// Keeps the course last started in classic mode, apart from the boost, speedrun and
			// boost speedrun records.
			ObscuredPrefs.SetInt ("lastClassic", course);
		} else if (msm.gameMode == 5) {
			CopyInt ("bestBoostScore" + course, "bestScorePref");
			ObscuredPrefs.SetInt ("lastBoost", course);
		} else if (msm.gameMode == 2) {
			// The course total is stored as an int and each hole time as a float, so the copies
			// use CopyInt here and CopyFloat below.
			CopyInt ("bestCourse" + course + "TimePref", "bestCourseTimePref");
			// For course 2, hole 7 copies bestTime2-7Pref into bestTime7Pref.
			for (int h = 1; h <= 9; h++)
				CopyFloat ("bestTime" + course + "-" + h + "Pref", "bestTime" + h + "Pref");
			ObscuredPrefs.SetInt ("lastSpeedrun", course);
		} else if (msm.gameMode == 6) {
			// Boost speedrun reads its own per-course keys but writes the same shared keys as mode
			// 2, so the holes read one set of keys in both modes.
			CopyInt ("bestBoostSpeedrunCourse" + course + "TimePref", "bestCourseTimePref");
			for (int h = 1; h <= 9; h++)
				CopyFloat ("bestTimeBoostSpeedrun" + course + "-" + h + "Pref", "bestTime" + h + "Pref");
			ObscuredPrefs.SetInt ("lastBoostSpeedrun", course);
		}

		// Scene names follow "course-hole", so course 12 loads "12-1". The load comes after every
		// pref write, so the hole starts with this course's values.
		SceneManager.LoadScene (course + "-1");
	}

	/// <summary>
	/// Copies the source into the destination, or deletes the destination when the source is
	/// missing. A best from a course played earlier therefore never shows on this course's holes.
	/// </summary>
	void CopyInt (string from, string to)
	{
		if (ObscuredPrefs.HasKey (from))
			ObscuredPrefs.SetInt (to, ObscuredPrefs.GetInt (from));
		else
			ObscuredPrefs.DeleteKey (to);
	}

	/// <summary>
	/// Does the same as CopyInt for the float hole times, deleting the shared key when this course
	/// has no time for that hole.
	/// </summary>
	void CopyFloat (string from, string to)
	{
		if (ObscuredPrefs.HasKey (from))
			ObscuredPrefs.SetFloat (to, ObscuredPrefs.GetFloat (from));
		else
			ObscuredPrefs.DeleteKey (to);
	}
}
