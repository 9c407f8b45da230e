/*
 * Builds the course-select screen for the game mode read from MySceneManager (modes 1, 2, 5 and
 * 6). Start reads saved progress from ObscuredPrefs, scrolls the content to the last course
 * played, sets the info and score texts, then calls SetupCourses. SetupCourses visits each course
 * panel in turn. DefineCourse binds the shared panel fields to one panel by name, and the rest of
 * that iteration, BrightenPanel included, works through those fields, so the order of these calls
 * matters. Unlocked panels get colours, a pulsing animation and a click listener that loads the
 * course, and every panel gets its title, play count and best result.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CourseSelectController : MonoBehaviour
{
	CourseController cCon;
	MenuController mCon;
	GradientManager gMan;
	MySceneManager msm;
	RectTransform rt;

	public Text gameScoreText, infoText;
	/// <summary>
	/// gameScore comes from CourseController. It is shown as a score in modes 1 and 5 and as a play
	/// count in modes 2 and 6.
	/// </summary>
	int gameScore, unlockedLevelClassic, unlockedLevelBoost;
	int starsWonClassic, starsWonBoost;
	int lastCourse;

	Color colorGold = new Color(255f / 255f, 218f / 255f, 74f / 255f, 255f / 255f);
	Color colorFaded = new Color(1f, 1f, 1f, 35f / 255f);
	Color colorClear = new Color(1f, 1f, 1f, 0f);

	/// <summary>
	/// DefineCourse is the only method that assigns these panel fields, so they always refer to the
	/// panel it bound most recently.
	/// </summary>
	Button button;
	Text titleText, parText, parNum, bestText, bestNum;
	Image coin, empty, locked, blackbg, grad, sky;
	RectTransform lockRect;

	/// <summary>
	/// Read from hasBoughtGame. Only the value 1 counts as bought in the checks below.
	/// </summary>
	int bought;
	bool practiceMode;

	void Start ()
	{
		cCon = FindObjectOfType<CourseController> ();
		mCon = FindObjectOfType<MenuController> ();
		gMan = FindObjectOfType<GradientManager> ();
		rt = GameObject.Find ("Content").GetComponent<RectTransform> ();
		msm = FindObjectOfType<MySceneManager> ();
		msm.GetSceneName ();

		// Each mode keeps its own last-course key, and a missing key means course 1. Any other
		// mode leaves lastCourse at 0, which matches none of the positions below.
		if (msm.gameMode == 1) {
			if (ObscuredPrefs.HasKey ("lastClassic"))
				lastCourse = ObscuredPrefs.GetInt ("lastClassic");
			else
				lastCourse = 1;
		} else if (msm.gameMode == 2) {
			if (ObscuredPrefs.HasKey ("lastSpeedrun"))
				lastCourse = ObscuredPrefs.GetInt ("lastSpeedrun");
			else
				lastCourse = 1;
		} else if (msm.gameMode == 5) {
			if (ObscuredPrefs.HasKey ("lastBoost"))
				lastCourse = ObscuredPrefs.GetInt ("lastBoost");
			else
				lastCourse = 1;
		} else if (msm.gameMode == 6) {
			if (ObscuredPrefs.HasKey ("lastBoostSpeedrun"))
				lastCourse = ObscuredPrefs.GetInt ("lastBoostSpeedrun");
			else
				lastCourse = 1;
		}

		// Scrolls the content so the last course is in view, with x = 7500 - 1000 × (course - 1).
		// For example, course 3 gives 5500 and course 15 gives -6500. A value outside 1 to 15
		// leaves the position as set in the scene.
		if (lastCourse == 1)
			rt.anchoredPosition = new Vector2 (7500f, 0f);
		if (lastCourse == 2)
			rt.anchoredPosition = new Vector2 (6500f, 0f);
		if (lastCourse == 3)
			rt.anchoredPosition = new Vector2 (5500f, 0f);
		if (lastCourse == 4)
			rt.anchoredPosition = new Vector2 (4500f, 0f);
		if (lastCourse == 5)
			rt.anchoredPosition = new Vector2 (3500f, 0f);
		if (lastCourse == 6)
			rt.anchoredPosition = new Vector2 (2500f, 0f);
		if (lastCourse == 7)
			rt.anchoredPosition = new Vector2 (1500f, 0f);
		if (lastCourse == 8)
			rt.anchoredPosition = new Vector2 (500f, 0f);
		if (lastCourse == 9)
			rt.anchoredPosition = new Vector2 (-500f, 0f);
		if (lastCourse == 10)
			rt.anchoredPosition = new Vector2 (-1500f, 0f);
		if (lastCourse == 11)
			rt.anchoredPosition = new Vector2 (-2500f, 0f);
		if (lastCourse == 12)
			rt.anchoredPosition = new Vector2 (-3500f, 0f);
		if (lastCourse == 13)
			rt.anchoredPosition = new Vector2 (-4500f, 0f);
		if (lastCourse == 14)
			rt.anchoredPosition = new Vector2 (-5500f, 0f);
		if (lastCourse == 15)
			rt.anchoredPosition = new Vector2 (-6500f, 0f);

		if (ObscuredPrefs.HasKey ("PracticeModeOn"))
			practiceMode = ObscuredPrefs.GetBool ("PracticeModeOn");
		else
			practiceMode = false;

		if (ObscuredPrefs.HasKey ("hasBoughtGame"))
			bought = ObscuredPrefs.GetInt ("hasBoughtGame");
		else
			bought = 0;

		// A missing unlock level is created as 1 and saved, so later loads find the key. Later
		// assignments to infoText replace earlier ones, so the practice label wins over the unlock
		// hint.
		if (msm.gameMode == 1) {
			if (ObscuredPrefs.HasKey ("unlockedLevelClassic")) {
				unlockedLevelClassic = ObscuredPrefs.GetInt ("unlockedLevelClassic");
			} else {
				unlockedLevelClassic = 1;
				ObscuredPrefs.SetInt ("unlockedLevelClassic", 1);
			}

			if (unlockedLevelClassic == 1)
				infoText.text = "get par to unlock the next course";
			else
				infoText.text = "classic mode";
			
			if (practiceMode) {
				infoText.text = "practice classic mode";
			}

		} else if (msm.gameMode == 2) {
			// Classic speedrun uses the classic unlock level and needs at least one classic star.
			// CountStarsClassic must run here because SetupCourses checks starsWonClassic.
			if (ObscuredPrefs.HasKey ("unlockedLevelClassic")) {
				unlockedLevelClassic = ObscuredPrefs.GetInt ("unlockedLevelClassic");
			} else {
				unlockedLevelClassic = 1;
				ObscuredPrefs.SetInt ("unlockedLevelClassic", 1);
			}

			starsWonClassic = CountStarsClassic ();

			if (starsWonClassic == 0)
				infoText.text = "win a star in classic mode to play";
			else if (starsWonClassic == 1)
				infoText.text = "unlock courses in classic mode";
			else
				infoText.text = "classic speedrun mode";

			// The practice label is used only when a star exists, so it never hides the "win a
			// star" hint.
			if (practiceMode && starsWonClassic > 0)
				infoText.text = "practice classic speedrun mode";

		} else if (msm.gameMode == 5) {
			if (ObscuredPrefs.HasKey ("unlockedLevelBoost")) {
				unlockedLevelBoost = ObscuredPrefs.GetInt ("unlockedLevelBoost");
			} else {
				unlockedLevelBoost = 1;
				ObscuredPrefs.SetInt ("unlockedLevelBoost", 1);
			}

			if (unlockedLevelBoost == 1)
				infoText.text = "get par to unlock the next course";
			else
				infoText.text = "Boost mode";
			
			if (practiceMode) {
				infoText.text = "Practice Boost mode";
			}

			// Without a purchase this text replaces any set above. The bestBoostScore1 key tells
			// whether course 1, which SetupCourses opens without a purchase, already has a best
			// score.
			if (bought != 1) {
				if (ObscuredPrefs.HasKey ("bestBoostScore1"))
					infoText.text = "Boost Mode - buy game to continue";
				else
					infoText.text = "Boost Mode - try it now for free";
			}

		} else if (msm.gameMode == 6) {
			if (ObscuredPrefs.HasKey ("unlockedLevelBoost")) {
				unlockedLevelBoost = ObscuredPrefs.GetInt ("unlockedLevelBoost");
			} else {
				unlockedLevelBoost = 1;
				ObscuredPrefs.SetInt ("unlockedLevelBoost", 1);
			}

			starsWonBoost = CountStarsBoost ();

			if (starsWonBoost == 0)
				infoText.text = "win a star in boost mode to play";
			else if (starsWonBoost == 1)
				infoText.text = "unlock courses in boost mode";
			else
				infoText.text = "boost speedrun mode";

			if (practiceMode && starsWonBoost > 0)
				infoText.text = "Practice boost speedrun mode";

			// When not bought, this replaces every other message for this mode.
			if (bought != 1) {
				infoText.text = "Boost speedrun - Buy game to continue";
			}
		}

		// A zero score shows "-" until course 1 has a best score and "par" after that. Positive
		// scores get an explicit "+". Speedrun modes show the value as a play count with thousands
		// separators.
		gameScore = cCon.GetGameScore ();
		if (msm.gameMode == 1) {
			if (gameScore == 0 && !ObscuredPrefs.HasKey ("bestScore1")) {
				gameScoreText.text = "score    -";
			} else if (gameScore == 0 && ObscuredPrefs.HasKey ("bestScore1")) {
				gameScoreText.text = "score    par";
			} else if (gameScore > 0) {
				gameScoreText.text = "score    +" + gameScore;
			} else if (gameScore < 0) {
				gameScoreText.text = "score    " + gameScore;
			}
		} else if (msm.gameMode == 5) {
			if (gameScore == 0 && !ObscuredPrefs.HasKey ("bestBoostScore1")) {
				gameScoreText.text = "score    -";
			} else if (gameScore == 0 && ObscuredPrefs.HasKey ("bestBoostScore1")) {
				gameScoreText.text = "score    par";
			} else if (gameScore > 0) {
				gameScoreText.text = "score    +" + gameScore;
			} else if (gameScore < 0) {
				gameScoreText.text = "score    " + gameScore;
			}
		} else if (msm.gameMode == 2 || msm.gameMode == 6) {
			gameScoreText.text = "plays    " + gameScore.ToString ("N0");
		}

		SetupCourses ();
		// Cleared each time this screen starts.
		ObscuredPrefs.SetBool ("hasUpdatedPlayCountPref", false);
	}

	void AnimatePanel (GameObject go, float delay)
	{
		// Both axes pulse to 102% and back with a 0.6 s sine ease, starting after the given delay.
		LeanTween.scaleX (go, 1.02f, 0.6f).setEase (LeanTweenType.easeInOutSine).setLoopPingPong (0).setDelay (delay);
		LeanTween.scaleY (go, 1.02f, 0.6f).setEase (LeanTweenType.easeInOutSine).setLoopPingPong (0).setDelay (delay);
	}

	void DefineCourse (int num)
	{
		// Panels are found by name, so the scene must hold NewCoursePanel1 up to the course count,
		// each with these named children. If one is missing, Find returns null and the
		// GetComponent call throws.
		string name = "NewCoursePanel" + num;
		button = GameObject.Find (name).GetComponent<Button> ();
		titleText = GameObject.Find (name + "/title").GetComponent<Text> ();
		parText = GameObject.Find (name + "/parText").GetComponent<Text> ();
		parNum = GameObject.Find (name + "/parNum").GetComponent<Text> ();
		bestText = GameObject.Find (name + "/bestText").GetComponent<Text> ();
		bestNum = GameObject.Find (name + "/bestNum").GetComponent<Text> ();
		coin = GameObject.Find (name + "/coin").GetComponent<Image> ();
		empty = GameObject.Find (name + "/empty").GetComponent<Image> ();
		locked = GameObject.Find (name + "/locked").GetComponent<Image> ();
		blackbg = GameObject.Find (name + "/blackbg").GetComponent<Image> ();
		grad = GameObject.Find (name + "/grad").GetComponent<Image> ();
		sky = GameObject.Find (name + "/sky").GetComponent<Image> ();
		lockRect = GameObject.Find (name + "/locked").GetComponent<RectTransform> ();
	}

	void BrightenPanel ()
	{
		// Unlocked look: gold title, white texts, coin and lock hidden, empty image faded, dark
		// grey background. Locked panels keep their scene colours.
		titleText.color = colorGold;
		parText.color = Color.white;
		parNum.color = Color.white;
		bestText.color = Color.white;
		bestNum.color = Color.white;
		coin.color = colorClear;
		empty.color = colorFaded;
		locked.color = colorClear;
		blackbg.color = new Color (55f / 255f, 55f / 255f, 55f / 255f, 1f);
	}

	/// <summary>
	/// Converts hundredths of a second to text. Under one minute only seconds are shown, so 4550
	/// gives 45.50. Otherwise it shows minutes and zero-padded seconds: 6543 gives 1 minute and 543
	/// hundredths, which is 1:05.43.
	/// </summary>
	string HundsToString (int t)
	{
		if (t < 6000) {
			float seconds = t / 100f;
			return (seconds.ToString ("F2"));
		} else {
			int min = t / 6000;
			int hunds = t % 6000;
			float seconds = hunds / 100f;
			if (seconds < 10f) {
				return (min + ":0" + seconds.ToString ("F2"));
			} else {
				return (min + ":" + seconds.ToString ("F2"));
			}
		}
	}

	void SetupCourses ()
	{
		// Panels are numbered from 1, while skyColors, gradientColors, titleArray, goldArray and
		// goldArrayB are read at i - 1. Each of these arrays needs at least numberOfCourses
		// entries.
		for (int i = 1; i <= MyConstants.numberOfCourses; i++) {
			DefineCourse (i);

			// A course is open when the mode's unlock level reaches it. Speedrun modes also need
			// one star in the matching mode, and boost modes need a purchase except for course 1.
			if ((msm.gameMode == 1 && unlockedLevelClassic >= i) ||
			    (msm.gameMode == 2 && unlockedLevelClassic >= i && starsWonClassic >= 1) ||
			    (msm.gameMode == 5 && unlockedLevelBoost >= i && (bought == 1 || i == 1)) ||
			    (msm.gameMode == 6 && unlockedLevelBoost >= i && starsWonBoost >= 1 && (bought == 1 || i == 1))) {
				BrightenPanel ();
				// A per-iteration copy is captured because a lambda that captured the for variable
				// i would see its final value when clicked.
				int courseNumber = i;
				button.onClick.AddListener (() => mCon.LoadCourse (courseNumber));
				sky.color = gMan.skyColors [i - 1];
				grad.color = gMan.gradientColors [i - 1];
				// Odd panels start at once and even ones after 0.6 s, one half-cycle of the pulse,
				// so neighbouring panels pulse out of step.
				float startDelay;
				if (i % 2 == 0)
					startDelay = 0.6f;
				else
					startDelay = 0f;
				AnimatePanel (GameObject.Find ("NewCoursePanel" + i), startDelay);
			}
			// The title, play count and best result are filled for locked panels as well.
			titleText.text = cCon.titleArray [i - 1];
			if (msm.gameMode == 1) {
				// parNum holds this course's play count, and a missing key shows 0.
				if (ObscuredPrefs.HasKey ("playsCourse" + i + "ClassicPref")) {
					int plays = ObscuredPrefs.GetInt ("playsCourse" + i + "ClassicPref");
					parNum.text = plays.ToString ("N0");
				} else {
					parNum.text = "0";
				}
				if (ObscuredPrefs.HasKey ("bestScore" + i)) {
					int score = ObscuredPrefs.GetInt ("bestScore" + i);
					if (score > 0)
						bestNum.text = "+" + score;
					else if (score == 0)
						bestNum.text = "par";
					else
						bestNum.text = score.ToString ();
					
					// Lower scores are better, so a best at or under the course's gold value shows
					// the coin and hides the empty image.
					if (score <= cCon.goldArray [i - 1]) {
						coin.color = Color.white;
						empty.color = colorClear;
					}
				}
			} else if (msm.gameMode == 2) {
				if (ObscuredPrefs.HasKey ("playsCourse" + i + "Pref")) {
					int plays = ObscuredPrefs.GetInt ("playsCourse" + i + "Pref");
					parNum.text = plays.ToString ("N0");
				} else {
					parNum.text = "0";
				}
				if (ObscuredPrefs.HasKey ("bestCourse" + i + "TimePref")) {
					int hs = ObscuredPrefs.GetInt ("bestCourse" + i + "TimePref");
					bestNum.text = HundsToString (hs);
				} else {
					bestNum.text = "-";
				}
				// Speedrun panels show no coin or empty image, and the lock image is moved to a
				// fixed spot.
				coin.color = colorClear;
				empty.color = colorClear;
				lockRect.localPosition = new Vector2 (0f, -100f);
			} else if (msm.gameMode == 5) {
				if (ObscuredPrefs.HasKey ("playsCourse" + i + "BoostPref")) {
					int plays = ObscuredPrefs.GetInt ("playsCourse" + i + "BoostPref");
					parNum.text = plays.ToString ("N0");
				} else {
					parNum.text = "0";
				}
				if (ObscuredPrefs.HasKey ("bestBoostScore" + i)) {
					int score = ObscuredPrefs.GetInt ("bestBoostScore" + i);
					if (score > 0)
						bestNum.text = "+" + score;
					else if (score == 0)
						bestNum.text = "par";
					else
						bestNum.text = score.ToString ();
					
					if (score <= cCon.goldArrayB [i - 1]) {
						// In boost mode, courses after course 1 show the coin only after a
						// purchase.
						if (i == 1 || (i > 1 && bought == 1)) {
							coin.color = Color.white;
							empty.color = colorClear;
						}
					}
				}
			} else if (msm.gameMode == 6) {
				if (ObscuredPrefs.HasKey ("playsCourse" + i + "BoostSpeedrunPref")) {
					int plays = ObscuredPrefs.GetInt ("playsCourse" + i + "BoostSpeedrunPref");
					parNum.text = plays.ToString ("N0");
				} else {
					parNum.text = "0";
				}
				if (ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse" + i + "TimePref")) {
					int hs = ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse" + i + "TimePref");
					bestNum.text = HundsToString (hs);
				} else {
					bestNum.text = "-";
				}
				coin.color = colorClear;
				empty.color = colorClear;
				lockRect.localPosition = new Vector2 (0f, -100f);
			}
		}
	}

	/// <summary>
	/// Counts classic courses whose saved best score is at or under that course's gold constant.
	/// The count adds onto starsWonClassic, and Start calls this method at most once, while the
	/// field is still 0.
	/// </summary>
	int CountStarsClassic ()
	{
		if (ObscuredPrefs.HasKey ("bestScore1") && ObscuredPrefs.GetInt ("bestScore1") <= MyConstants.gold1) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore2") && ObscuredPrefs.GetInt ("bestScore2") <= MyConstants.gold2) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore3") && ObscuredPrefs.GetInt ("bestScore3") <= MyConstants.gold3) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore4") && ObscuredPrefs.GetInt ("bestScore4") <= MyConstants.gold4) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore5") && ObscuredPrefs.GetInt ("bestScore5") <= MyConstants.gold5) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore6") && ObscuredPrefs.GetInt ("bestScore6") <= MyConstants.gold6) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore7") && ObscuredPrefs.GetInt ("bestScore7") <= MyConstants.gold7) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore8") && ObscuredPrefs.GetInt ("bestScore8") <= MyConstants.gold8) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore9") && ObscuredPrefs.GetInt ("bestScore9") <= MyConstants.gold9) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore10") && ObscuredPrefs.GetInt ("bestScore10") <= MyConstants.gold10) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore11") && ObscuredPrefs.GetInt ("bestScore11") <= MyConstants.gold11) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore12") && ObscuredPrefs.GetInt ("bestScore12") <= MyConstants.gold12) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore13") && ObscuredPrefs.GetInt ("bestScore13") <= MyConstants.gold13) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore14") && ObscuredPrefs.GetInt ("bestScore14") <= MyConstants.gold14) {
			starsWonClassic += 1;
		}
		if (ObscuredPrefs.HasKey ("bestScore15") && ObscuredPrefs.GetInt ("bestScore15") <= MyConstants.gold15) {
			starsWonClassic += 1;
		}
		return starsWonClassic;
	}

	/// <summary>
	/// Same counting as CountStarsClassic, using boost best scores against the B gold constants and
	/// adding onto starsWonBoost.
	/// </summary>
	int CountStarsBoost ()
	{
		if (ObscuredPrefs.HasKey ("bestBoostScore1") && ObscuredPrefs.GetInt ("bestBoostScore1") <= MyConstants.gold1B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore2") && ObscuredPrefs.GetInt ("bestBoostScore2") <= MyConstants.gold2B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore3") && ObscuredPrefs.GetInt ("bestBoostScore3") <= MyConstants.gold3B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore4") && ObscuredPrefs.GetInt ("bestBoostScore4") <= MyConstants.gold4B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore5") && ObscuredPrefs.GetInt ("bestBoostScore5") <= MyConstants.gold5B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore6") && ObscuredPrefs.GetInt ("bestBoostScore6") <= MyConstants.gold6B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore7") && ObscuredPrefs.GetInt ("bestBoostScore7") <= MyConstants.gold7B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore8") && ObscuredPrefs.GetInt ("bestBoostScore8") <= MyConstants.gold8B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore9") && ObscuredPrefs.GetInt ("bestBoostScore9") <= MyConstants.gold9B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore10") && ObscuredPrefs.GetInt ("bestBoostScore10") <= MyConstants.gold10B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore11") && ObscuredPrefs.GetInt ("bestBoostScore11") <= MyConstants.gold11B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore12") && ObscuredPrefs.GetInt ("bestBoostScore12") <= MyConstants.gold12B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore13") && ObscuredPrefs.GetInt ("bestBoostScore13") <= MyConstants.gold13B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore14") && ObscuredPrefs.GetInt ("bestBoostScore14") <= MyConstants.gold14B) {
			starsWonBoost += 1;
		}
		if (ObscuredPrefs.HasKey ("bestBoostScore15") && ObscuredPrefs.GetInt ("bestBoostScore15") <= MyConstants.gold15B) {
			starsWonBoost += 1;
		}
		return starsWonBoost;
	}
}
