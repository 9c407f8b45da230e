/*
 * Drives the timed scoreboard for a nine-hole course. Start finds the UI text by object name and
 * loads per-hole times and best times from ObscuredPrefs. It gives unplayed holes a filler time,
 * colours finished holes against their bests, and sums totals in integer hundredths through
 * TimeManager. While the scoreboard is showing and the level is unfinished, Update adds the stored
 * times of earlier holes to the running level time every frame. When paused, it instead recolours
 * the current hole and recomputes the hundredths totals. The currentHole value is copied from
 * ScoreManager once in Start and selects the branch in every method.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;


public class ScoreboardTimedController : MonoBehaviour {

	/// <summary>
	/// Only its RectTransform is used, at the end of Start, to move the scoreboard out of view.
	/// </summary>
	private GameGUIController scoreboard;
	private PauseController pauCon;
	private ScoreManager scoreMan;
	private LevelManager levMan;
	private MySceneManager msm;
	private TimeManager timMan;
	private Color end;

	/// <summary>
	/// Copied from ScoreManager in Start and not updated after that. Values 1 to 9 each pick a
	/// branch. Any other value matches none, so the totals stay at their defaults and the hole
	/// texts are left unchanged.
	/// </summary>
	private int currentHole;

	/// <summary>
	/// Set to false in Start. Set to true only in the hole-9 branch of Update when LevelManager
	/// reports the level complete.
	/// </summary>
	public bool sbDone;

	/// <summary>
	/// The code only changes the colour of these labels, turning them white in Update; their text
	/// is never set here.
	/// </summary>
	private Text level1Text;
	private Text level2Text;
	private Text level3Text;
	private Text level4Text;
	private Text level5Text;
	private Text level6Text;
	private Text level7Text;
	private Text level8Text;
	private Text level9Text;

	/// <summary>
	/// These are public, but Start reassigns them with GameObject.Find, so anything assigned in the
	/// inspector is replaced.
	/// </summary>
	public Text time1Text;
	public Text time2Text;
	public Text time3Text;
	public Text time4Text;
	public Text time5Text;
	public Text time6Text;
	public Text time7Text;
	public Text time8Text;
	public Text time9Text;

	public Text best1Text;
	public Text best2Text;
	public Text best3Text;
	public Text best4Text;
	public Text best5Text;
	public Text best6Text;
	public Text best7Text;
	public Text best8Text;
	public Text best9Text;

	public Text bestTotalText;
	public Text timeTotalText;
	public Text liveScoreText;

	private Text courseTitle;

	public Text bestNum;
	public Text bestText;
	public Text playsNum;

	private Image starEmpty;
	private Image starFull;

	/// <summary>
	/// Seconds spent on each hole, read from the "timeNPref" keys. AddUpLevelTimes overwrites the
	/// current hole's field with the live TimeManager.levelTime.
	/// </summary>
	public float time1;
	public float time2;
	public float time3;
	public float time4;
	public float time5;
	public float time6;
	public float time7;
	public float time8;
	public float time9;

	/// <summary>
	/// Best seconds per hole. A value of exactly zero means there is no record: SetupBestTime shows
	/// "-" and changePlayedColor falls back to white.
	/// </summary>
	public float best1;
	public float best2;
	public float best3;
	public float best4;
	public float best5;
	public float best6;
	public float best7;
	public float best8;
	public float best9;

	/// <summary>
	/// Mirrors currentTotalTime on each unpaused frame, and is read by formatLiveScore and
	/// CheckBestScore.
	/// </summary>
	private float liveScore;
	/// <summary>
	/// The float sum in seconds is used while the timer runs. The Ints fields below hold totals as
	/// integer hundredths, summed hole by hole.
	/// </summary>
	public float currentTotalTime;
	public int currentTotalTimeInts;
	public float currentBestTime;
	public int currentBestTimeInts;
	/// <summary>
	/// Stored in hundredths as an int and formatted with IntHundrethsToString.
	/// </summary>
	private int bestCourseTime;

	private float goldTarget;

	public GameObject okB;
	public GameObject nextB;
	public GameObject coursesB;
	public GameObject restartB;

	/// <summary>
	/// Built from the part of the scene name before the first '-'. For example, scene "3-5" gives
	/// "playsCourse3Pref" in mode 2 and "playsCourse3BoostSpeedrunPref" in mode 6. In other modes
	/// it stays null.
	/// </summary>
	private string playsPref;

	/// <summary>
	/// Each channel is written on the 0-255 scale and divided by 255. colorFaded is white at alpha
	/// 125/255, about 0.49, and marks the hole still in progress.
	/// </summary>
	Color colorGold = new Color (255f/255f, 218f/255f, 74f/255f, 255f/255f);
	public Color colorRed = new Color (255f/255f, 130f/255f, 130f/255f, 255f/255f);
	public Color colorGreen = new Color (130f/255f, 255f/255f, 130f/255f, 255f/255f);
	Color colorFaded = new Color (255f/255f, 255f/255f, 255f/255f, 125f/255f);

	/// <summary>
	/// Scratch fields that hold the colour chosen by ChangeTimeColor and changePlayedColor until it
	/// is applied to the text.
	/// </summary>
	private Color levelCol;
	private Color playedCol;


	/// <summary>
	/// Order matters here: references are found first, times and bests are loaded before they are
	/// formatted and summed, and AddUpLevelTimes runs last because it overwrites the current hole's
	/// time with the live level time.
	/// </summary>
	void Start () {
		//set references
		msm = FindObjectOfType<MySceneManager>();
		scoreboard = FindObjectOfType<GameGUIController>();
		pauCon = FindObjectOfType<PauseController>();
		scoreMan = FindObjectOfType<ScoreManager>();
		timMan = FindObjectOfType<TimeManager>();
		levMan = FindObjectOfType<LevelManager>();

		//each hole time text
		time1Text = GameObject.Find("time1").GetComponent<Text>();
		time2Text = GameObject.Find("time2").GetComponent<Text>();
		time3Text = GameObject.Find("time3").GetComponent<Text>();
		time4Text = GameObject.Find("time4").GetComponent<Text>();
		time5Text = GameObject.Find("time5").GetComponent<Text>();
		time6Text = GameObject.Find("time6").GetComponent<Text>();
		time7Text = GameObject.Find("time7").GetComponent<Text>();
		time8Text = GameObject.Find("time8").GetComponent<Text>();
		time9Text = GameObject.Find("time9").GetComponent<Text>();

		//each hole best time text
		best1Text = GameObject.Find("best1").GetComponent<Text>();
		best2Text = GameObject.Find("best2").GetComponent<Text>();
		best3Text = GameObject.Find("best3").GetComponent<Text>();
		best4Text = GameObject.Find("best4").GetComponent<Text>();
		best5Text = GameObject.Find("best5").GetComponent<Text>();
		best6Text = GameObject.Find("best6").GetComponent<Text>();
		best7Text = GameObject.Find("best7").GetComponent<Text>();
		best8Text = GameObject.Find("best8").GetComponent<Text>();
		best9Text = GameObject.Find("best9").GetComponent<Text>();


		//each hole level text
		level1Text = GameObject.Find("level1").GetComponent<Text>();
		level2Text = GameObject.Find("level2").GetComponent<Text>();
		level3Text = GameObject.Find("level3").GetComponent<Text>();
		level4Text = GameObject.Find("level4").GetComponent<Text>();
		level5Text = GameObject.Find("level5").GetComponent<Text>();
		level6Text = GameObject.Find("level6").GetComponent<Text>();
		level7Text = GameObject.Find("level7").GetComponent<Text>();
		level8Text = GameObject.Find("level8").GetComponent<Text>();
		level9Text = GameObject.Find("level9").GetComponent<Text>();

		bestTotalText = GameObject.Find("totalBest").GetComponent<Text>();
		timeTotalText = GameObject.Find("totalTime").GetComponent<Text>();
		liveScoreText = GameObject.Find("liveScore").GetComponent<Text>();

		courseTitle = GameObject.Find("title").GetComponent<Text>();
		courseTitle.text = ObscuredPrefs.GetString("courseTitlePref");

		bestText = GameObject.Find("bestText").GetComponent<Text>();
		bestNum = GameObject.Find("bestNum").GetComponent<Text>();
		playsNum = GameObject.Find("goldNum").GetComponent<Text>();

		Scene scene = SceneManager.GetActiveScene();
		// split[0] is the course part of the scene name, used only to build the plays key.
		string[] split=scene.name.Split('-');

		if (msm.gameMode == 2) {
			playsPref = "playsCourse" + split[0]+"Pref";
		}
		else if(msm.gameMode == 6){
			playsPref = "playsCourse" + split[0]+"BoostSpeedrunPref";
		}

		// When the key is missing, the plays text keeps its scene value. "N0" adds group
		// separators with no decimals, for example 1234 becomes "1,234" in an English culture.
		if (ObscuredPrefs.HasKey (playsPref)) {
			int playsInt = ObscuredPrefs.GetInt (playsPref);
			playsNum.text = playsInt.ToString ("N0");
		}

		sbDone = false;

		okB = GameObject.Find ("Canvas/Scoreboard/Panel3/okBtn").gameObject;
		nextB = GameObject.Find ("Canvas/Scoreboard/Panel3/nextBtn").gameObject;
		coursesB = GameObject.Find ("Canvas/Scoreboard/Panel3/coursesBtn").gameObject;
		restartB = GameObject.Find ("Canvas/Scoreboard/Panel3/restartBtn").gameObject;

		currentHole = scoreMan.currentHole;
		// Hole 9 is the last hole, so the next button is swapped for the courses and restart
		// buttons.
		if (currentHole == 9) {
			nextB.SetActive (false);
			coursesB.SetActive (true);
			restartB.SetActive (true);

		} else {
			nextB.SetActive (true);
			coursesB.SetActive (false);
			restartB.SetActive (false);
		}
			

		//obscured time prefs
		time1 = ObscuredPrefs.GetFloat ("time1Pref");
		time2 = ObscuredPrefs.GetFloat ("time2Pref");
		time3 = ObscuredPrefs.GetFloat ("time3Pref");
		time4 = ObscuredPrefs.GetFloat ("time4Pref");
		time5 = ObscuredPrefs.GetFloat ("time5Pref");
		time6 = ObscuredPrefs.GetFloat ("time6Pref");
		time7 = ObscuredPrefs.GetFloat ("time7Pref");
		time8 = ObscuredPrefs.GetFloat ("time8Pref");
		time9 = ObscuredPrefs.GetFloat ("time9Pref");

		float unplayedHoleTime;

		// A missing PracticeModeOn key is treated the same as practice mode off. In that case
		// unplayed holes get 2 seconds; with practice mode on they get 0.
		if (ObscuredPrefs.HasKey ("PracticeModeOn")) {
			if (ObscuredPrefs.GetBool ("PracticeModeOn")) {
				unplayedHoleTime = 0;
			} else {
				unplayedHoleTime = 2f;
			}
		} else {
			unplayedHoleTime = 2f;
		}

		// The filler is written back to prefs as well as to the field. For example, a skipped hole
		// 3 stored as 0 becomes 2 seconds, adding 200 hundredths to the total. Only holes 1 to 8
		// are handled here; hole 9's time comes from the live level time.
		if (time1 < 0.1f) {
			time1 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time1Pref", unplayedHoleTime);
		}
		if (time2 < 0.1f) {
			time2 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time2Pref", unplayedHoleTime);
		}
		if (time3 < 0.1f) {
			time3 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time3Pref", unplayedHoleTime);
		}
		if (time4 < 0.1f) {
			time4 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time4Pref", unplayedHoleTime);
		}
		if (time5 < 0.1f) {
			time5 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time5Pref", unplayedHoleTime);
		}
		if (time6 < 0.1f) {
			time6 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time6Pref", unplayedHoleTime);
		}
		if (time7 < 0.1f) {
			time7 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time7Pref", unplayedHoleTime);
		}
		if (time8 < 0.1f) {
			time8 = unplayedHoleTime;
			ObscuredPrefs.SetFloat ("time8Pref", unplayedHoleTime);
		}



		//obscured best time prefs
		best1 = ObscuredPrefs.GetFloat ("bestTime1Pref");
		best2 = ObscuredPrefs.GetFloat ("bestTime2Pref");
		best3 = ObscuredPrefs.GetFloat ("bestTime3Pref");
		best4 = ObscuredPrefs.GetFloat ("bestTime4Pref");
		best5 = ObscuredPrefs.GetFloat ("bestTime5Pref");
		best6 = ObscuredPrefs.GetFloat ("bestTime6Pref");
		best7 = ObscuredPrefs.GetFloat ("bestTime7Pref");
		best8 = ObscuredPrefs.GetFloat ("bestTime8Pref");
		best9 = ObscuredPrefs.GetFloat ("bestTime9Pref");

		// All nine best labels are filled whatever the current hole is, so holes not yet reached
		// still show their record or "-".
		SetupBestTime (best1, best1Text);
		SetupBestTime (best2, best2Text);
		SetupBestTime (best3, best3Text);
		SetupBestTime (best4, best4Text);
		SetupBestTime (best5, best5Text);
		SetupBestTime (best6, best6Text);
		SetupBestTime (best7, best7Text);
		SetupBestTime (best8, best8Text);
		SetupBestTime (best9, best9Text);

		// Sums the bests only up to the current hole, so the best total is comparable with the
		// running total.
		AddUpRecordTimes ();

		// The course best is shown only when a saved value exists; otherwise bestNum keeps its
		// scene text.
		if (ObscuredPrefs.HasKey ("bestCourseTimePref")) {
			bestCourseTime = ObscuredPrefs.GetInt ("bestCourseTimePref");
			bestNum.text = timMan.IntHundrethsToString (bestCourseTime);
		}



		// Holes before the current one are coloured red, green or white against their bests, and
		// their text is rewritten. The current hole is faded until Update or the paused path
		// recolours it.
		if (currentHole == 1) {
			time1Text.color = colorFaded;
		} else if (currentHole == 2) {
			changePlayedColor (time1Text, time1, best1);
			time2Text.color = colorFaded;
		} else if (currentHole == 3) {
			changePlayedColor (time1Text, time1, best1);
			changePlayedColor (time2Text, time2, best2);
			time3Text.color = colorFaded;
		} else if (currentHole == 4) {
			changePlayedColor (time1Text, time1, best1);
			changePlayedColor (time2Text, time2, best2);
			changePlayedColor (time3Text, time3, best3);
			time4Text.color = colorFaded;
		} else if (currentHole == 5) {
			changePlayedColor (time1Text, time1, best1);
			changePlayedColor (time2Text, time2, best2);
			changePlayedColor (time3Text, time3, best3);
			changePlayedColor (time4Text, time4, best4);
			time5Text.color = colorFaded;
		} else if (currentHole == 6) {
			changePlayedColor (time1Text, time1, best1);
			changePlayedColor (time2Text, time2, best2);
			changePlayedColor (time3Text, time3, best3);
			changePlayedColor (time4Text, time4, best4);
			changePlayedColor (time5Text, time5, best5);
			time6Text.color = colorFaded;
		} else if (currentHole == 7) {
			changePlayedColor (time1Text, time1, best1);
			changePlayedColor (time2Text, time2, best2);
			changePlayedColor (time3Text, time3, best3);
			changePlayedColor (time4Text, time4, best4);
			changePlayedColor (time5Text, time5, best5);
			changePlayedColor (time6Text, time6, best6);
			time7Text.color = colorFaded;
		} else if (currentHole == 8) {
			changePlayedColor (time1Text, time1, best1);
			changePlayedColor (time2Text, time2, best2);
			changePlayedColor (time3Text, time3, best3);
			changePlayedColor (time4Text, time4, best4);
			changePlayedColor (time5Text, time5, best5);
			changePlayedColor (time6Text, time6, best6);
			changePlayedColor (time7Text, time7, best7);
			time8Text.color = colorFaded;
		} else if (currentHole == 9) {
			changePlayedColor (time1Text, time1, best1);
			changePlayedColor (time2Text, time2, best2);
			changePlayedColor (time3Text, time3, best3);
			changePlayedColor (time4Text, time4, best4);
			changePlayedColor (time5Text, time5, best5);
			changePlayedColor (time6Text, time6, best6);
			changePlayedColor (time7Text, time7, best7);
			changePlayedColor (time8Text, time8, best8);
			time9Text.color = colorFaded;
		}


		AddUpLevelTimes ();
		// Places the scoreboard 1200 units below its parent's origin in local space, out of view.
		scoreboard.GetComponent<RectTransform> ().localPosition = new Vector2 (0, -1200);

	}

	/// <summary>
	/// Converts each best to hundredths before adding, so rounding is applied per hole. For
	/// example, at hole 2 with bests of 12.34 and 8.00 s, the sum is 1234 + 800 = 2034 hundredths.
	/// A missing best of 0 adds nothing.
	/// </summary>
	public void AddUpRecordTimes(){
		if (currentHole == 1) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1);
		} else if (currentHole == 2) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2);
		} else if (currentHole == 3) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2)+timMan.FloatTimeToHundreths (best3);
		} else if (currentHole == 4) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2)+timMan.FloatTimeToHundreths (best3)+
				timMan.FloatTimeToHundreths (best4);
		} else if (currentHole == 5) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2)+timMan.FloatTimeToHundreths (best3)+
				timMan.FloatTimeToHundreths (best4)+timMan.FloatTimeToHundreths (best5);
		} else if (currentHole == 6) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2)+timMan.FloatTimeToHundreths (best3)+
				timMan.FloatTimeToHundreths (best4)+timMan.FloatTimeToHundreths (best5) + timMan.FloatTimeToHundreths (best6);
		} else if (currentHole == 7) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2)+timMan.FloatTimeToHundreths (best3)+
				timMan.FloatTimeToHundreths (best4)+timMan.FloatTimeToHundreths (best5) + timMan.FloatTimeToHundreths (best6) +timMan.FloatTimeToHundreths (best7);
		} else if  (currentHole == 8) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2)+timMan.FloatTimeToHundreths (best3)+
				timMan.FloatTimeToHundreths (best4)+timMan.FloatTimeToHundreths (best5) + timMan.FloatTimeToHundreths (best6)+
				timMan.FloatTimeToHundreths (best7)+ timMan.FloatTimeToHundreths (best8);
		} else if (currentHole == 9) {
			currentBestTimeInts = timMan.FloatTimeToHundreths (best1)+timMan.FloatTimeToHundreths (best2)+timMan.FloatTimeToHundreths (best3)+
				timMan.FloatTimeToHundreths (best4)+timMan.FloatTimeToHundreths (best5)+ timMan.FloatTimeToHundreths (best6)+ timMan.FloatTimeToHundreths (best7)+
				timMan.FloatTimeToHundreths (best8)+timMan.FloatTimeToHundreths (best9);
		}


		bestTotalText.text = timMan.IntHundrethsToString (currentBestTimeInts);
	}

	/// <summary>
	/// First stores TimeManager.levelTime as the current hole's time, then sums holes 1 to
	/// currentHole in hundredths. Runs once from Start and on every paused frame from Update. For
	/// example, at hole 3 with time1 10.50, time2 2 (filler) and a live 7.25, the total is 1050 +
	/// 200 + 725 = 1975 hundredths.
	/// </summary>
	public void AddUpLevelTimes(){
		if (currentHole == 1) {
			time1 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1);
		} else if (currentHole == 2) {
			time2 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2);
		}else if(currentHole == 3) {
			time3 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2)+timMan.FloatTimeToHundreths (time3);
		} else if (currentHole == 4) {
			time4 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2)+timMan.FloatTimeToHundreths (time3)+
				timMan.FloatTimeToHundreths (time4);
		} else if (currentHole == 5) {
			time5 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2)+timMan.FloatTimeToHundreths (time3)+
				timMan.FloatTimeToHundreths (time4)+timMan.FloatTimeToHundreths (time5);
		} else if (currentHole == 6) {
			time6 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2)+timMan.FloatTimeToHundreths (time3)+
				timMan.FloatTimeToHundreths (time4)+timMan.FloatTimeToHundreths (time5) + timMan.FloatTimeToHundreths (time6);
		} else if (currentHole == 7) {
			time7 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2)+timMan.FloatTimeToHundreths (time3)+
				timMan.FloatTimeToHundreths (time4)+timMan.FloatTimeToHundreths (time5) + timMan.FloatTimeToHundreths (time6) +timMan.FloatTimeToHundreths (time7);
		} else if  (currentHole == 8) {
			time8 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2)+timMan.FloatTimeToHundreths (time3)+
				timMan.FloatTimeToHundreths (time4)+timMan.FloatTimeToHundreths (time5) + timMan.FloatTimeToHundreths (time6)+
				timMan.FloatTimeToHundreths (time7)+ timMan.FloatTimeToHundreths (time8);
		} else if (currentHole == 9) {
			time9 = timMan.levelTime;
			currentTotalTimeInts = timMan.FloatTimeToHundreths (time1)+timMan.FloatTimeToHundreths (time2)+timMan.FloatTimeToHundreths (time3)+
				timMan.FloatTimeToHundreths (time4)+timMan.FloatTimeToHundreths (time5)+ timMan.FloatTimeToHundreths (time6)+ timMan.FloatTimeToHundreths (time7)+
				timMan.FloatTimeToHundreths (time8)+timMan.FloatTimeToHundreths (time9);
		}


		timeTotalText.text = timMan.IntHundrethsToString (currentTotalTimeInts);
		// The live score text copies the formatted total, so both show the same value after this
		// call.
		liveScoreText.text = timeTotalText.text;
	}

	/// <summary>
	/// Uses an exact zero test, so any stored nonzero best, however small, is formatted as a time.
	/// </summary>
	public void SetupBestTime(float best, Text txt){
		if (best != 0) {
			txt.text = timMan.FloatTimeToString (best);
		} else {
			txt.text = "-";
		}
	}
		
	/// <summary>
	/// Compares in integer hundredths, so times that round to the same hundredth count as equal.
	/// For example, t 12.40 and best 11.90 give 1240 against 1190; the new time is the larger, so
	/// the colour is red. A faster time gives green.
	/// </summary>
	public void changePlayedColor(Text txt, float t, float best){
		int newTime = timMan.FloatTimeToHundreths (t);
		int bestTime = timMan.FloatTimeToHundreths (best);
		int biggerTime = Mathf.Max (newTime, bestTime);
	
		// Equal times, or no best on record (0), take the white branch. Otherwise exactly one of
		// the two inner branches applies, because biggerTime equals one of the two values.
		if(newTime != bestTime && bestTime != 0){
			if(newTime == biggerTime){
				playedCol = colorRed;
			}else if (bestTime  == biggerTime) {
				playedCol = colorGreen;
			}
		}else{
			playedCol = Color.white;
		}
		// The text is rewritten from t as well as recoloured, so the caller's time replaces
		// whatever the label showed.
		txt.text = timMan.FloatTimeToString(t);
		txt.color = playedCol;
	}
		
	//Changes the color for the time on the scoreboard based on if the score is better or worse.
	void ChangeTimeColor(Text txt)
	{
		// Compares raw floats against ScoreManager.bestTime rather than hundredths. A best of 0
		// counts as beaten, so the first run shows green.
		if(timMan.levelTime < scoreMan.bestTime || scoreMan.bestTime == 0){
			levelCol = colorGreen;
		}else if (timMan.levelTime > scoreMan.bestTime){
			levelCol = colorRed;
		}else{
			levelCol = Color.white;
		}
		// "F2" rounds to two decimals, for example 7.256 becomes "7.26". This is separate from
		// TimeManager's formatting used elsewhere.
		txt.text = timMan.levelTime.ToString("F2");
		txt.color = levelCol;
	}


	/// <summary>
	/// Reads currentHole fresh from ScoreManager instead of the cached field. It passes the live
	/// level time and ScoreManager's best to changePlayedColor for that hole's text.
	/// </summary>
	void DisplayAccurateScore()
	{
		float newTime= timMan.levelTime;
		float bestLevelTime = scoreMan.bestTime;
		int cH = scoreMan.currentHole;

		if(cH == 1){
			changePlayedColor (time1Text, newTime, bestLevelTime);
		}else if (cH == 2){
			changePlayedColor (time2Text, newTime, bestLevelTime);
		}else if (cH == 3){
			changePlayedColor (time3Text, newTime, bestLevelTime);
		}else if (cH == 4){
			changePlayedColor (time4Text, newTime, bestLevelTime);
		}else if (cH == 5){
			changePlayedColor (time5Text, newTime, bestLevelTime);
		}else if (cH == 6){
			changePlayedColor (time6Text, newTime, bestLevelTime);
		}else if (cH == 7){
			changePlayedColor (time7Text, newTime, bestLevelTime);
		}else if (cH == 8){
			changePlayedColor (time8Text, newTime, bestLevelTime);
		}else if (cH == 9){
			changePlayedColor (time9Text, newTime, bestLevelTime);
		}
	}

	/// <summary>
	/// Red is chosen when live exceeds a nonzero best. The green test reads the liveScore field,
	/// and the text is written from liveScore with two decimals.
	/// </summary>
	void formatLiveScore(float live, float best){
		if (live > best && best != 0) {
			//make red
			liveScoreText.color = colorRed;
		} else if (liveScore < best || best == 0) {
			//make green
			liveScoreText.color = colorGreen;
		} else {
			//make white
			liveScoreText.color = Color.white;
		}
		liveScoreText.text = liveScore.ToString ("F2");
	}

	//**********************************Time score updater

	void Update () {

		// Updates only while the scoreboard is showing and the level is unfinished. Once
		// levelComplete is set, the labels keep their last values.
		if (levMan.sbShowing && !levMan.levelComplete) {
			if (!pauCon.isPaused) {
				// Unpaused frames add the stored earlier hole times to the running level time in
				// float seconds. For example, at hole 4 with 10 + 12 + 2 stored and a live 5.5,
				// the total is 29.5, shown as "29.50".
				if (currentHole == 1) {
					//Total game time
					currentTotalTime = timMan.levelTime;

					//check if the text value is bigger or less than the time target...change text colour then......D:
					level1Text.color = Color.white;
					best1Text.color = Color.white;

					// Colours the current hole's text against ScoreManager's best and writes the
					// running time into it every frame.
					ChangeTimeColor(time1Text);

					//end currenthole == 1 if
				} else if (currentHole == 2) {

					currentTotalTime = time1 + timMan.levelTime;

					level1Text.color = Color.white;
					level2Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;

					ChangeTimeColor(time2Text);

					//end currenthole == 2 if 
				} else if (currentHole == 3) {

					currentTotalTime = time1 + time2 + timMan.levelTime;

					level1Text.color = Color.white;
					level2Text.color = Color.white;
					level3Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;
					best3Text.color = Color.white;

					ChangeTimeColor(time3Text);

					//end currenthole == 3 if
				} else if (currentHole == 4) {

					currentTotalTime = time1 + time2 + time3 + timMan.levelTime;
					level1Text.color = Color.white;
					level2Text.color = Color.white;
					level3Text.color = Color.white;
					level4Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;
					best3Text.color = Color.white;
					best4Text.color = Color.white;

					ChangeTimeColor(time4Text);

					//end currenthole == 4 if
				} else if (currentHole == 5) {


					currentTotalTime = time1 + time2 + time3 + time4 + timMan.levelTime;
					level1Text.color = Color.white;
					level2Text.color = Color.white;
					level3Text.color = Color.white;
					level4Text.color = Color.white;
					level5Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;
					best3Text.color = Color.white;
					best4Text.color = Color.white;
					best5Text.color = Color.white;

					ChangeTimeColor(time5Text);

					//end currenthole == 5 if
				} else if (currentHole == 6) {


					currentTotalTime = time1 + time2 + time3 + time4 + time5 + timMan.levelTime;
					level1Text.color = Color.white;
					level2Text.color = Color.white;
					level3Text.color = Color.white;
					level4Text.color = Color.white;
					level5Text.color = Color.white;
					level6Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;
					best3Text.color = Color.white;
					best4Text.color = Color.white;
					best5Text.color = Color.white;
					best5Text.color = Color.white;
					best6Text.color = Color.white;

					ChangeTimeColor(time6Text);

					//end currenthole == 6 if
				}else if (currentHole == 7) {


					currentTotalTime = time1 + time2 + time3 + time4 + time5 + time6 + timMan.levelTime;
					level1Text.color = Color.white;
					level2Text.color = Color.white;
					level3Text.color = Color.white;
					level4Text.color = Color.white;
					level5Text.color = Color.white;
					level6Text.color = Color.white;
					level7Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;
					best3Text.color = Color.white;
					best4Text.color = Color.white;
					best5Text.color = Color.white;
					best5Text.color = Color.white;
					best6Text.color = Color.white;
					best7Text.color = Color.white;

					ChangeTimeColor(time7Text);

					//end currenthole == 7 if
				}else if (currentHole == 8) {


					currentTotalTime = time1 + time2 + time3 + time4 + time5 + time6 + time7 + timMan.levelTime;
					level1Text.color = Color.white;
					level2Text.color = Color.white;
					level3Text.color = Color.white;
					level4Text.color = Color.white;
					level5Text.color = Color.white;
					level6Text.color = Color.white;
					level7Text.color = Color.white;
					level8Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;
					best3Text.color = Color.white;
					best4Text.color = Color.white;
					best5Text.color = Color.white;
					best5Text.color = Color.white;
					best6Text.color = Color.white;
					best7Text.color = Color.white;
					best8Text.color = Color.white;

					ChangeTimeColor(time8Text);

					//end currenthole == 8 if
				}else if (currentHole == 9) {


					currentTotalTime = time1 + time2 + time3 + time4 + time5 + time6 + time7 + time8 + timMan.levelTime;
					level1Text.color = Color.white;
					level2Text.color = Color.white;
					level3Text.color = Color.white;
					level4Text.color = Color.white;
					level5Text.color = Color.white;
					level6Text.color = Color.white;
					level7Text.color = Color.white;
					level8Text.color = Color.white;
					level9Text.color = Color.white;

					best1Text.color = Color.white;
					best2Text.color = Color.white;
					best3Text.color = Color.white;
					best4Text.color = Color.white;
					best5Text.color = Color.white;
					best5Text.color = Color.white;
					best6Text.color = Color.white;
					best7Text.color = Color.white;
					best8Text.color = Color.white;
					best9Text.color = Color.white;

					ChangeTimeColor(time9Text);

					if (levMan.levelComplete && !sbDone) {
						sbDone = true;
					}

					//end currenthole == 9 if
				} 	

				// Kept in a field so formatLiveScore and CheckBestScore can read the latest total.
				liveScore = currentTotalTime;
				//Total time
				timeTotalText.text = currentTotalTime.ToString("F2");

				//Total Score on scorecard
				liveScoreText.text = currentTotalTime.ToString("F2");

			//end !pauCon if
			} else {
				//game is paused here
				DisplayAccurateScore ();
				// While paused, totals switch to the hundredths path. AddUpLevelTimes also saves
				// the current level time into the hole's field, so a later unpaused hole-9 branch
				// can use it.
				AddUpLevelTimes ();
			}
		}
	}		
	/// <summary>
	/// Reads an int pref into a float and compares it with liveScore.
	/// </summary>
	void CheckBestScore(){
		if (ObscuredPrefs.HasKey ("bestScorePref")) {
			// A lower liveScore is shown as a signed score against par: 3 becomes "+3", -2 stays
			// "-2" and 0 becomes "par". The "new best!" label turns gold.
			float bestScore = ObscuredPrefs.GetInt ("bestScorePref");

			if (liveScore < bestScore) {
				if (liveScore > 0) {
					bestNum.text = "+" + liveScore.ToString ();
				} else if (liveScore < 0) {
					bestNum.text = liveScore.ToString ();
				} else {
					bestNum.text = "par";
				}
				bestText.text = "new best!";
				bestText.color = colorGold;
			}
		} else {
			
			// With no saved best, any liveScore is treated as a new best and gets the same signed
			// formatting and gold label.
			bestNum.text = liveScore.ToString ();

			if (liveScore > 0) {
				bestNum.text = "+" + liveScore.ToString ();
			} else if (liveScore < 0) {
				bestNum.text = liveScore.ToString ();
			} else {
				bestNum.text = "par";
			}
				
			bestText.text = "new best!";
			bestText.color = colorGold;

		}
	}
}
