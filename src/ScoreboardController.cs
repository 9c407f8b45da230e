/*
 * Runs a nine-hole golf scoreboard panel. In Start it reads the earlier holes' shot counts, the
 * pars, the stored best, the gold target and the play count from ObscuredPrefs and writes them
 * into UI Text fields. Then, each frame while the LevelManager reports the board as showing,
 * Update adds the ScoreManager's live shots and par for the current hole to the stored holes,
 * giving a running shot total and a score relative to par. Once the ninth hole is complete,
 * outside practice mode, a lower relative score is saved as the new best, unlocks and themes are
 * refreshed, and a first-time gold result posts an achievement and spawns fireworks. Update relies
 * on fields that Start fills, which Unity's call order provides.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

/// <summary>
/// Holes are numbered 1 to 9. Stored per-hole scores exist only for holes 1 to 8, because the
/// current hole's shots, including the ninth, are always read live from the ScoreManager.
/// </summary>
public class ScoreboardController : MonoBehaviour {

	/// <summary>
	/// Read once in Start, where it decides whether an unrecorded earlier hole counts as 0 or 1
	/// shot. The end-of-course save check in Update reads the LevelManager's own practiceMode flag
	/// instead.
	/// </summary>
	private bool practiceMode;
	//colors
	private Color colorGold = new Color (1, 0.85490197f, 0.2901961f, 1);
	/// <summary>
	/// Green marks under par, red over par and gold a one-shot hole. colorFaded marks the hole in
	/// progress or a hole with no shot yet.
	/// </summary>
	private Color colorRed = new Color (1f, 0.50980395f, 0.50980395f, 1);
	private Color colorGreen = new Color (0.50980395f, 1, 0.50980395f, 1);
	private Color colorFaded = new Color (1, 1, 1, 0.49019608f);
	/// <summary>
	/// Zero alpha, used by AwardCoin to hide whichever star image is not in use.
	/// </summary>
	private Color colorClear = new Color (1, 1, 1, 0);
	//
	private ThemeManager tm;
	/// <summary>
	/// Used only to place the scoreboard panel's RectTransform at the end of Start.
	/// </summary>
	private GameGUIController scoreboard;
	private ScoreManager scoreMan;
	private LevelManager levMan;
	private UnlockManager um;
	private GPGManager gpgMan;
	private MySceneManager msm;
	/// <summary>
	/// Working colour chosen by ChangeShotsColor and applied in the same call.
	/// </summary>
	private Color end;
	/// <summary>
	/// Copied from the ScoreManager in Start and not changed afterwards. It decides which rows are
	/// filled, which labels turn white, which buttons appear and how many best boxes are read.
	/// </summary>
	private int currentHole;
	/// <summary>
	/// True when the stored best already met the gold target at Start. CelebrateStar checks it and
	/// sets it, so the achievement and fireworks happen at most once.
	/// </summary>
	private bool alreadyAwarded;
	/// <summary>
	/// Set once the final hole's result has been handled, so the end-of-course block in Update runs
	/// a single time even though Update keeps being called.
	/// </summary>
	public bool sbDone;
	//
	private Text level1Text, level2Text, level3Text, level4Text, level5Text, level6Text, level7Text, level8Text, level9Text;
	private Text score1Text, score2Text, score3Text, score4Text, score5Text, score6Text, score7Text, score8Text, score9Text;
	private Text par1Text, par2Text, par3Text, par4Text, par5Text, par6Text, par7Text, par8Text, par9Text;
	/// <summary>
	/// Looked up only in game mode 5. In other modes these keep whatever value they had before
	/// Start.
	/// </summary>
	public Text best1Text, best2Text, best3Text, best4Text, best5Text, best6Text, best7Text, best8Text, best9Text;
	private Text parTotalText, shotsTotalText, bestTotalText;
	public Text liveScoreText;
	private Text courseTitle, bestNum, goldNum;
	public Text bestText, playsNum;
	/// <summary>
	/// playsPref is built in Start from the scene name and mode. bestPref is chosen in
	/// SaveBestScore.
	/// </summary>
	private string playsPref, bestPref;
	private Image starEmpty;
	public Image starFull;
	//
	private int score1, score2, score3, score4, score5, score6, score7, score8;
	private int par1, par2, par3, par4, par5, par6, par7, par8, par9;
	/// <summary>
	/// liveScore is shots minus par over the holes so far, so a negative value means under par.
	/// currentTotalShots is the raw shot sum. goldTarget and the stored best are compared with
	/// liveScore, not with shots.
	/// </summary>
	private int totalPar, liveScore, currentTotalShots, bestScore, goldTarget;
	//
	public GameObject okB, nextB, coursesB, restartB;
	/// <summary>
	/// Firework particle prefab loaded from Resources and spawned by CelebrateStar.
	/// </summary>
	private GameObject tarPar;

	void Start () {

		// A missing key means normal play.
		if (ObscuredPrefs.HasKey ("PracticeModeOn")) {
			practiceMode = ObscuredPrefs.GetBool ("PracticeModeOn");
		}else {
			practiceMode = false;
		}

		// Each manager is looked up once by type and used later without a null check, so each must
		// exist in the scene.
		msm = FindObjectOfType<MySceneManager>();
		scoreboard = FindObjectOfType<GameGUIController> ();
		tm = FindObjectOfType<ThemeManager> ();
		scoreMan = FindObjectOfType<ScoreManager> ();
		levMan = FindObjectOfType<LevelManager> ();
		um = FindObjectOfType<UnlockManager> ();
		gpgMan = FindObjectOfType<GPGManager> ();
		tarPar = Resources.Load ("Particles/FireworkParticle") as GameObject;

		//score objects
		score1Text = GameObject.Find ("shots1").GetComponent<Text> ();
		score2Text = GameObject.Find ("shots2").GetComponent<Text> ();
		score3Text = GameObject.Find ("shots3").GetComponent<Text> ();
		score4Text = GameObject.Find ("shots4").GetComponent<Text> ();
		score5Text = GameObject.Find ("shots5").GetComponent<Text> ();
		score6Text = GameObject.Find ("shots6").GetComponent<Text> ();
		score7Text = GameObject.Find ("shots7").GetComponent<Text> ();
		score8Text = GameObject.Find ("shots8").GetComponent<Text> ();
		score9Text = GameObject.Find ("shots9").GetComponent<Text> ();
		//

		par1Text = GameObject.Find ("par1").GetComponent<Text> ();
		par2Text = GameObject.Find ("par2").GetComponent<Text> ();
		par3Text = GameObject.Find ("par3").GetComponent<Text> ();
		par4Text = GameObject.Find ("par4").GetComponent<Text> ();
		par5Text = GameObject.Find ("par5").GetComponent<Text> ();
		par6Text = GameObject.Find ("par6").GetComponent<Text> ();
		par7Text = GameObject.Find ("par7").GetComponent<Text> ();
		par8Text = GameObject.Find ("par8").GetComponent<Text> ();
		par9Text = GameObject.Find ("par9").GetComponent<Text> ();
		//
		level1Text = GameObject.Find ("level1").GetComponent<Text> ();
		level2Text = GameObject.Find ("level2").GetComponent<Text> ();
		level3Text = GameObject.Find ("level3").GetComponent<Text> ();
		level4Text = GameObject.Find ("level4").GetComponent<Text> ();
		level5Text = GameObject.Find ("level5").GetComponent<Text> ();
		level6Text = GameObject.Find ("level6").GetComponent<Text> ();
		level7Text = GameObject.Find ("level7").GetComponent<Text> ();
		level8Text = GameObject.Find ("level8").GetComponent<Text> ();
		level9Text = GameObject.Find ("level9").GetComponent<Text> ();
		//
		if (msm.gameMode == 5) {
			// The best column and its total are found only in mode 5, the only mode whose per-hole
			// bests ShowLevelBest reads.
			best1Text = GameObject.Find ("best1").GetComponent<Text> ();
			best2Text = GameObject.Find ("best2").GetComponent<Text> ();
			best3Text = GameObject.Find ("best3").GetComponent<Text> ();
			best4Text = GameObject.Find ("best4").GetComponent<Text> ();
			best5Text = GameObject.Find ("best5").GetComponent<Text> ();
			best6Text = GameObject.Find ("best6").GetComponent<Text> ();
			best7Text = GameObject.Find ("best7").GetComponent<Text> ();
			best8Text = GameObject.Find ("best8").GetComponent<Text> ();
			best9Text = GameObject.Find ("best9").GetComponent<Text> ();
			bestTotalText = GameObject.Find ("totalBest").GetComponent<Text> ();
		}
		parTotalText = GameObject.Find ("totalPar").GetComponent<Text> ();
		shotsTotalText = GameObject.Find ("totalShots").GetComponent<Text> ();
		liveScoreText = GameObject.Find ("liveScore").GetComponent<Text> ();
		//
		courseTitle = GameObject.Find ("title").GetComponent<Text> ();
		courseTitle.text = ObscuredPrefs.GetString ("courseTitlePref");
		//
		bestText = GameObject.Find ("bestText").GetComponent<Text> ();
		bestNum = GameObject.Find ("bestNum").GetComponent<Text> ();
		//
		starEmpty = GameObject.Find ("starEmpty").GetComponent<Image> ();
		starFull = GameObject.Find ("starFull").GetComponent<Image> ();
		goldNum = GameObject.Find ("goldNum").GetComponent<Text> ();
		// goldTarget is compared later with relative-to-par scores, so it is a score like -3, not
		// a shot count. AwardCoin clears its label once the target is met.
		goldTarget = ObscuredPrefs.GetInt ("goldPref");
		goldNum.text = goldTarget.ToString();
		//
		playsNum = GameObject.Find ("playsNum").GetComponent<Text>();
		// The course key is the part of the scene name before the first '-'. For a scene named
		// "3-2" it is "3", which gives "playsCourse3ClassicPref" in mode 1 and
		// "playsCourse3BoostPref" in mode 5. No other mode assigns playsPref.
		Scene thisScene = SceneManager.GetActiveScene();
		string sceneName = thisScene.name;
		string[] str = sceneName.Split ('-');
		if (msm.gameMode == 1) {
			playsPref = "playsCourse" + str [0] + "ClassicPref";
		} else if (msm.gameMode == 5) {
			playsPref = "playsCourse" + str [0] + "BoostPref";
		}
		// With no stored count the playsNum label keeps its existing text. "N0" adds group
		// separators and no decimals, for example 1234 becomes "1,234" under an English culture.
		if (ObscuredPrefs.HasKey (playsPref)) {
			int timesPlayed = ObscuredPrefs.GetInt (playsPref);
			playsNum.text = timesPlayed.ToString ("N0");
		}
		//
		sbDone = false;
		okB = GameObject.Find ("Canvas/Scoreboard/Panel3/okBtn").gameObject;
		nextB = GameObject.Find ("Canvas/Scoreboard/Panel3/nextBtn").gameObject;
		coursesB = GameObject.Find ("Canvas/Scoreboard/Panel3/coursesBtn").gameObject;
		restartB = GameObject.Find ("Canvas/Scoreboard/Panel3/restartBtn").gameObject;
		//
		currentHole = scoreMan.currentHole;
		// On the last hole the next button is swapped for the courses and restart buttons. Every
		// other hole shows only the next button.
		if (currentHole == 9) {
			nextB.SetActive (false);
			coursesB.SetActive (true);
			restartB.SetActive (true);
		}else {
			nextB.SetActive (true);
			coursesB.SetActive (false);
			restartB.SetActive (false);
		}
		// Only holes before the current one are displayed from these values. The current hole
		// comes live from the ScoreManager in Update.
		score1 = ObscuredPrefs.GetInt("score1Pref");
		score2 = ObscuredPrefs.GetInt("score2Pref");
		score3 = ObscuredPrefs.GetInt("score3Pref");
		score4 = ObscuredPrefs.GetInt("score4Pref");
		score5 = ObscuredPrefs.GetInt("score5Pref");
		score6 = ObscuredPrefs.GetInt("score6Pref");
		score7 = ObscuredPrefs.GetInt("score7Pref");
		score8 = ObscuredPrefs.GetInt("score8Pref");
		// A stored score below 1 counts as unrecorded. It is replaced, both in memory and in
		// prefs, by 0 in practice mode or 1 otherwise. For example, a score3Pref of 0 becomes 1 in
		// a normal round and adds one shot to the totals.
		int practiceModeNum;
		if (practiceMode) {
			practiceModeNum = 0;
		} else {
			practiceModeNum = 1;
		}
		if (score1 < 1) {
			score1 = practiceModeNum;
			ObscuredPrefs.SetInt("score1Pref",practiceModeNum);
		}
		if (score2 < 1) {
			score2 = practiceModeNum;
			ObscuredPrefs.SetInt("score2Pref",practiceModeNum);
		}
		if (score3 < 1) {
			score3 = practiceModeNum;
			ObscuredPrefs.SetInt("score3Pref",practiceModeNum);
		}
		if (score4 < 1) {
			score4 = practiceModeNum;
			ObscuredPrefs.SetInt("score4Pref",practiceModeNum);
		}
		if (score5 < 1) {
			score5 = practiceModeNum;
			ObscuredPrefs.SetInt("score5Pref",practiceModeNum);
		}
		if (score6 < 1) {
			score6 = practiceModeNum;
			ObscuredPrefs.SetInt("score6Pref",practiceModeNum);
		}
		if (score7 < 1) {
			score7 = practiceModeNum;
			ObscuredPrefs.SetInt("score7Pref",practiceModeNum);
		}
		if (score8 < 1) {
			score8 = practiceModeNum;
			ObscuredPrefs.SetInt("score8Pref",practiceModeNum);
		}
		par1 = ObscuredPrefs.GetInt("par1Pref");
		par2 = ObscuredPrefs.GetInt("par2Pref");
		par3 = ObscuredPrefs.GetInt("par3Pref");
		par4 = ObscuredPrefs.GetInt("par4Pref");
		par5 = ObscuredPrefs.GetInt("par5Pref");
		par6 = ObscuredPrefs.GetInt("par6Pref");
		par7 = ObscuredPrefs.GetInt("par7Pref");
		par8 = ObscuredPrefs.GetInt("par8Pref");
		par9 = ObscuredPrefs.GetInt("par9Pref");
		// totalPar covers all nine holes and is kept for colouring the final shot total.
		// parTotalText is overwritten below with the sum up to the current hole only.
		totalPar = par1 + par2 + par3 + par4 + par5 + par6 + par7 + par8 + par9;
		par1Text.text = par1.ToString ();
		par2Text.text = par2.ToString ();
		par3Text.text = par3.ToString ();
		par4Text.text = par4.ToString ();
		par5Text.text = par5.ToString ();
		par6Text.text = par6.ToString ();
		par7Text.text = par7.ToString ();
		par8Text.text = par8.ToString ();
		par9Text.text = par9.ToString ();
		parTotalText.text = totalPar.ToString();
		liveScore = 0;
		liveScoreText.text = liveScore.ToString ();
		currentTotalShots = 0;
		shotsTotalText.text = currentTotalShots.ToString();

		// The stored best is shown signed relative to par: "+2", "-1", or "par" for zero.
		// AwardCoin sets the star from this stored value before any new round is saved.
		if (ObscuredPrefs.HasKey ("bestScorePref")){
			bestScore = ObscuredPrefs.GetInt ("bestScorePref");
			if (bestScore > 0) {
				bestNum.text = "+" + bestScore.ToString ();
			} else if (bestScore < 0) {
				bestNum.text = bestScore.ToString ();
			} else {
				bestNum.text = bestScore.ToString ();
				bestNum.text = "par";
			}
			AwardCoin (bestScore);
		}else {
			bestNum.text = "-";
			bestNum.color = Color.white;
		}

		// This works only because AwardCoin has just cleared goldNum when the stored best met the
		// target. goldTarget.ToString never yields an empty string, so with no stored best this is
		// false.
		if (goldNum.text == string.Empty) {
			alreadyAwarded = true;
		}else {
			alreadyAwarded = false;
		}

		// For hole n, rows 1 to n-1 get their stored score and a colour against par, row n is
		// faded as in progress, the par total covers holes 1 to n, and ShowLevelBest receives
		// exactly n best boxes. On hole 3 with pars 3, 4 and 5 the par total reads 12. A
		// currentHole outside 1 to 9 leaves every row blank.
		if (currentHole == 1) {
			score1Text.color = colorFaded;
			parTotalText.text = par1.ToString ();
			ShowLevelBest (new Text[] {best1Text});

		}else if (currentHole == 2) {
			score1Text.text = score1.ToString ();
			changePlayedColor (score1Text, score1, par1);
			score2Text.color = colorFaded;
			parTotalText.text = (par1 + par2).ToString ();
			ShowLevelBest (new Text[] {best1Text,best2Text});
		
		}else if (currentHole == 3) {
			score1Text.text = score1.ToString ();
			score2Text.text = score2.ToString ();
			changePlayedColor (score1Text, score1, par1);
			changePlayedColor (score2Text, score2, par2);
			score3Text.color = colorFaded;
			parTotalText.text = (par1 + par2 + par3).ToString ();
			ShowLevelBest (new Text[] {best1Text,best2Text,best3Text});
		
		}else if (currentHole == 4) {
			score1Text.text = score1.ToString ();
			score2Text.text = score2.ToString ();
			score3Text.text = score3.ToString ();
			changePlayedColor (score1Text, score1, par1);
			changePlayedColor (score2Text, score2, par2);
			changePlayedColor (score3Text, score3, par3);
			score4Text.color = colorFaded;
			parTotalText.text = (par1 + par2 + par3 + par4).ToString ();
			ShowLevelBest (new Text[] {best1Text,best2Text,best3Text,best4Text});
		
		}else if (currentHole == 5) {
			score1Text.text = score1.ToString ();
			score2Text.text = score2.ToString ();
			score3Text.text = score3.ToString ();
			score4Text.text = score4.ToString ();
			changePlayedColor (score1Text, score1, par1);
			changePlayedColor (score2Text, score2, par2);
			changePlayedColor (score3Text, score3, par3);
			changePlayedColor (score4Text, score4, par4);
			score5Text.color = colorFaded;
			parTotalText.text = (par1 + par2 + par3 + par4 + par5).ToString ();
			ShowLevelBest (new Text[] {best1Text,best2Text,best3Text,best4Text,best5Text});

		}else if (currentHole == 6) {
			score1Text.text = score1.ToString ();
			score2Text.text = score2.ToString ();
			score3Text.text = score3.ToString ();
			score4Text.text = score4.ToString ();
			score5Text.text = score5.ToString ();
			changePlayedColor (score1Text, score1, par1);
			changePlayedColor (score2Text, score2, par2);
			changePlayedColor (score3Text, score3, par3);
			changePlayedColor (score4Text, score4, par4);
			changePlayedColor (score5Text, score5, par5);
			score6Text.color = colorFaded;
			parTotalText.text = (par1 + par2 + par3 + par4 + par5 + par6).ToString ();
			ShowLevelBest (new Text[] {best1Text,best2Text,best3Text,best4Text,best5Text,best6Text});
		
		}else if (currentHole == 7) {
			score1Text.text = score1.ToString ();
			score2Text.text = score2.ToString ();
			score3Text.text = score3.ToString ();
			score4Text.text = score4.ToString ();
			score5Text.text = score5.ToString ();
			score6Text.text = score6.ToString ();
			changePlayedColor (score1Text, score1, par1);
			changePlayedColor (score2Text, score2, par2);
			changePlayedColor (score3Text, score3, par3);
			changePlayedColor (score4Text, score4, par4);
			changePlayedColor (score5Text, score5, par5);
			changePlayedColor (score6Text, score6, par6);
			score7Text.color = colorFaded;
			parTotalText.text = (par1 + par2 + par3 + par4 + par5 + par6 + par7).ToString ();
			ShowLevelBest (new Text[] {best1Text,best2Text,best3Text,best4Text,best5Text,best6Text,best7Text});

		}else if (currentHole == 8) {
			score1Text.text = score1.ToString ();
			score2Text.text = score2.ToString ();
			score3Text.text = score3.ToString ();
			score4Text.text = score4.ToString ();
			score5Text.text = score5.ToString ();
			score6Text.text = score6.ToString ();
			score7Text.text = score7.ToString ();
			changePlayedColor (score1Text, score1, par1);
			changePlayedColor (score2Text, score2, par2);
			changePlayedColor (score3Text, score3, par3);
			changePlayedColor (score4Text, score4, par4);
			changePlayedColor (score5Text, score5, par5);
			changePlayedColor (score6Text, score6, par6);
			changePlayedColor (score7Text, score7, par7);
			score8Text.color = colorFaded;
			parTotalText.text = (par1 + par2 + par3 + par4 + par5 + par6 + par7 + par8).ToString ();
			ShowLevelBest (new Text[] {best1Text,best2Text,best3Text,best4Text,best5Text,best6Text,best7Text,best8Text});

		}else if (currentHole == 9) {
			score1Text.text = score1.ToString ();
			score2Text.text = score2.ToString ();
			score3Text.text = score3.ToString ();
			score4Text.text = score4.ToString ();
			score5Text.text = score5.ToString ();
			score6Text.text = score6.ToString ();
			score7Text.text = score7.ToString ();
			score8Text.text = score8.ToString ();
			changePlayedColor (score1Text, score1, par1);
			changePlayedColor (score2Text, score2, par2);
			changePlayedColor (score3Text, score3, par3);
			changePlayedColor (score4Text, score4, par4);
			changePlayedColor (score5Text, score5, par5);
			changePlayedColor (score6Text, score6, par6);
			changePlayedColor (score7Text, score7, par7);
			changePlayedColor (score8Text, score8, par8);
			score9Text.color = colorFaded;
			parTotalText.text = totalPar.ToString();
			ShowLevelBest (new Text[] {best1Text,best2Text,best3Text,best4Text,best5Text,best6Text,best7Text,best8Text,best9Text});
		}

		// Runs after all text is set. It places the panel at local y -2200 relative to its parent.
		scoreboard.GetComponent<RectTransform> ().localPosition = new Vector2 (0,-2200); //offset
	}

	/// <summary>
	/// At or under the target (score &lt;= goldTarget, for example -4 against -3), the full star
	/// shows, the empty star is hidden and the gold number is cleared. Otherwise the empty star is
	/// faded and the full star hidden. Callers pass relative-to-par scores. This method does not
	/// change alreadyAwarded.
	/// </summary>
	private void AwardCoin (int score){
		if (score <= goldTarget) {
			starEmpty.color = colorClear;
			starFull.color = Color.white;
			goldNum.text = string.Empty;
		}else {
			starEmpty.color = colorFaded;
			starFull.color = colorClear;
		}
	}

	/// <summary>
	/// Only mode 5 does anything here. For holes 1 to currentHole it reads "boostBest" + course +
	/// "-" + hole, writes each value into the matching box and sums them into bestTotalText.
	/// textBoxes needs at least currentHole entries, and the callers in Start pass exactly that
	/// many. A hole with no key leaves its box unchanged and adds 0, so bests of 3 and none give a
	/// total of 3.
	/// </summary>
	public void ShowLevelBest (Text[] textBoxes){
		if (msm.gameMode == 5) {
			Scene thisScene = SceneManager.GetActiveScene ();
			string sceneName = thisScene.name;
			string[] str = sceneName.Split ('-');
			int total = 0;
			for (int i = 0; i <= currentHole-1; i++) {
				if (ObscuredPrefs.HasKey ("boostBest" + str [0] + "-" + (i + 1))) {
					int boostScore = ObscuredPrefs.GetInt ("boostBest" + str [0] + "-" + (i + 1));
					textBoxes [i].text = boostScore.ToString();
					total += boostScore;
				}
			}
			bestTotalText.text = total.ToString();
		}
	}

	/// <summary>
	/// A single shot is gold whatever the par. Otherwise under par is green, over par is red and
	/// equal is white: with par 4, scores of 1, 3, 5 and 4 give gold, green, red and white. A
	/// practice placeholder of 0 against a positive par comes out green. Update also uses this rule
	/// to colour the total shots against totalPar.
	/// </summary>
	private void changePlayedColor (Text scoreText, int theScore, int thePar){
		if (theScore < thePar  && theScore != 1) {
			scoreText.color = colorGreen;
		} else if (theScore == 1) {
			scoreText.color = colorGold;
		} else if (theScore > thePar) {
			scoreText.color = colorRed;
		} else {
			scoreText.color = Color.white;
		}
	}

	/// <summary>
	/// Uses the same colour rule as changePlayedColor, but with the ScoreManager's live score and
	/// par for the current hole. A live score of 0 means no shot yet: the text is faded and set to
	/// "-", replacing the number the caller just wrote.
	/// </summary>
	private void ChangeShotsColor (Text text)
	{
		if (scoreMan.score != 0) {
			if (scoreMan.score < scoreMan.parScore && scoreMan.score != 1) {
				end = colorGreen;
			} else if (scoreMan.score == 1) {
				end = colorGold;
			} else if (scoreMan.score > scoreMan.parScore) {
				end = colorRed;
			} else {
				end = Color.white;
			}
			text.color = end;
		}else {
			text.color = colorFaded;
			text.text = "-";
		}
	}

	void changeColor(Text text){
		ChangeShotsColor (text);
	}

	/// <summary>
	/// Writes the live shot count into the given hole's row and colours it. A hole outside 1 to 9
	/// changes nothing. Update then writes the same row again, so both paths end with identical
	/// text.
	/// </summary>
	void updateScore(int hole){
		if (levMan.sbShowing) {
			if (hole == 1) {
				score1Text.text = scoreMan.score.ToString ();
				changeColor (score1Text);
			} else if (hole == 2) {
				score2Text.text = scoreMan.score.ToString ();
				changeColor (score2Text);
			} else if (hole == 3) {
				score3Text.text = scoreMan.score.ToString ();
				changeColor (score3Text);
			} else if (hole == 4) {
				score4Text.text = scoreMan.score.ToString ();
				changeColor (score4Text);
			} else if (hole == 5) {
				score5Text.text = scoreMan.score.ToString ();
				changeColor (score5Text);
			} else if (hole == 6) {
				score6Text.text = scoreMan.score.ToString ();
				changeColor (score6Text);
			} else if (hole == 7) {
				score7Text.text = scoreMan.score.ToString ();
				changeColor (score7Text);
			} else if (hole == 8) {
				score8Text.text = scoreMan.score.ToString ();
				changeColor (score8Text);
			} else if (hole == 9) {
				score9Text.text = scoreMan.score.ToString ();
				changeColor (score9Text);
			}
		}
	}

	/// <summary>
	/// Over par shows "+n" in red, under par "-n" in green, and level shows "par" in white. While
	/// no shots are counted the text is a faded "-", so a 0 before the first shot does not read as
	/// par. From hole 2 on, the earlier holes already make the total nonzero.
	/// </summary>
	void formatLiveScore(){
		if (currentTotalShots != 0) {
			if (liveScore > 0) {
				liveScoreText.text = "+" + liveScore.ToString ();
				liveScoreText.color = colorRed;
			} else if (liveScore < 0) {
				liveScoreText.text = liveScore.ToString ();
				liveScoreText.color = colorGreen;
			} else {
				liveScoreText.text = "par";
				liveScoreText.color = Color.white;
			}
		} else {
			liveScoreText.text = "-";
			liveScoreText.color = colorFaded;
		}
	}

	/// <summary>
	/// Each frame the board is showing, this recomputes the totals for the current hole, turns the
	/// level and par labels up to that hole white, refreshes the live row, and then formats the
	/// relative score and the shot total.
	/// </summary>
	void Update () {
		if (levMan.sbShowing) {
			updateScore (currentHole);
			if (currentHole == 1) {
				// Hole 1 has no stored holes, so both totals come from the live ScoreManager
				// values alone.
				currentTotalShots = scoreMan.score;
				liveScore = currentTotalShots - scoreMan.parScore;
				level1Text.color = Color.white;
				par1Text.color = Color.white;
				score1Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score1Text);
		
			} else if (currentHole == 2) {
				// Earlier holes use the pars read from prefs, but the current hole uses the
				// ScoreManager's parScore rather than the matching parN value.
				currentTotalShots = score1 + scoreMan.score;
				liveScore = currentTotalShots - (par1 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				score2Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score2Text);
		
			} else if (currentHole == 3) {
				// Worked example: scores of 4 and 3 on holes 1 and 2 plus 2 live shots give 9.
				// Against pars of 3 and 4 plus a live par of 3 (10), liveScore is -1, which is
				// shown in green.
				currentTotalShots = score1 + score2 + scoreMan.score;
				liveScore = score1 + score2 + scoreMan.score - (par1 + par2 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				level3Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				par3Text.color = Color.white;
				score3Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score3Text);
		
			} else if (currentHole == 4) {
				currentTotalShots = score1 + score2 + score3 + scoreMan.score;
				liveScore = currentTotalShots - (par1 + par2 + par3 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				level3Text.color = Color.white;
				level4Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				par3Text.color = Color.white;
				par4Text.color = Color.white;
				score4Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score4Text);

			} else if (currentHole == 5) {
				currentTotalShots = score1 + score2 + score3 + score4 + scoreMan.score;
				liveScore = currentTotalShots - (par1 + par2 + par3 + par4 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				level3Text.color = Color.white;
				level4Text.color = Color.white;
				level5Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				par3Text.color = Color.white;
				par4Text.color = Color.white;
				par5Text.color = Color.white;
				score5Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score5Text);
		
			} else if (currentHole == 6) {
				currentTotalShots = score1 + score2 + score3 + score4 + score5 + scoreMan.score;
				liveScore = currentTotalShots - (par1 + par2 + par3 + par4 + par5 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				level3Text.color = Color.white;
				level4Text.color = Color.white;
				level5Text.color = Color.white;
				level6Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				par3Text.color = Color.white;
				par4Text.color = Color.white;
				par5Text.color = Color.white;
				par5Text.color = Color.white;
				par6Text.color = Color.white;
				score6Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score6Text);
		
			} else if (currentHole == 7) {
				currentTotalShots = score1 + score2 + score3 + score4 + score5 + score6 + scoreMan.score;
				liveScore = currentTotalShots - (par1 + par2 + par3 + par4 + par5 + par6 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				level3Text.color = Color.white;
				level4Text.color = Color.white;
				level5Text.color = Color.white;
				level6Text.color = Color.white;
				level7Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				par3Text.color = Color.white;
				par4Text.color = Color.white;
				par5Text.color = Color.white;
				par5Text.color = Color.white;
				par6Text.color = Color.white;
				par7Text.color = Color.white;
				score7Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score7Text);
		
			} else if (currentHole == 8) {
				currentTotalShots = score1 + score2 + score3 + score4 + score5 + score6 + score7 + scoreMan.score;
				liveScore = currentTotalShots - (par1 + par2 + par3 + par4 + par5 + par6 + par7 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				level3Text.color = Color.white;
				level4Text.color = Color.white;
				level5Text.color = Color.white;
				level6Text.color = Color.white;
				level7Text.color = Color.white;
				level8Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				par3Text.color = Color.white;
				par4Text.color = Color.white;
				par5Text.color = Color.white;
				par5Text.color = Color.white;
				par6Text.color = Color.white;
				par7Text.color = Color.white;
				par8Text.color = Color.white;
				score8Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score8Text);
		
			} else if (currentHole == 9) {
				currentTotalShots = score1 + score2 + score3 + score4 + score5 + score6 + score7 + score8 + scoreMan.score;
				liveScore = currentTotalShots - (par1 + par2 + par3 + par4 + par5 + par6 + par7 + par8 + scoreMan.parScore);
				level1Text.color = Color.white;
				level2Text.color = Color.white;
				level3Text.color = Color.white;
				level4Text.color = Color.white;
				level5Text.color = Color.white;
				level6Text.color = Color.white;
				level7Text.color = Color.white;
				level8Text.color = Color.white;
				level9Text.color = Color.white;
				par1Text.color = Color.white;
				par2Text.color = Color.white;
				par3Text.color = Color.white;
				par4Text.color = Color.white;
				par5Text.color = Color.white;
				par5Text.color = Color.white;
				par6Text.color = Color.white;
				par7Text.color = Color.white;
				par8Text.color = Color.white;
				par9Text.color = Color.white;
				score9Text.text = scoreMan.score.ToString ();
				ChangeShotsColor (score9Text);
		
				// Handled once, when the ninth hole is complete. Outside practice mode the
				// relative score may be saved as a new best, and the shot total is then coloured
				// against the full-course par. Setting sbDone stops this repeating on later
				// frames.
				if (levMan.levelComplete&&!sbDone) {
					if (!levMan.practiceMode) {
						UpdateSavedScores ();
					}
					changePlayedColor (shotsTotalText, currentTotalShots, totalPar);
					sbDone = true;
				}
			}
			// Runs for every hole, after the branch above has updated liveScore and
			// currentTotalShots.
			formatLiveScore ();
			shotsTotalText.text = currentTotalShots.ToString ();
		}
	}

	/// <summary>
	/// A new best must be strictly lower than the stored one, so a tie saves nothing: a stored -2
	/// against a round of -2 is ignored, while -3 is saved. With no stored best, the first finished
	/// round always saves.
	/// </summary>
	private void UpdateSavedScores ()
	{
		if (ObscuredPrefs.HasKey ("bestScorePref")) {
			int storedBestScore = ObscuredPrefs.GetInt ("bestScorePref");
			if (liveScore < storedBestScore) {
				SaveAwardUnlock ();
			}
		}else {
			SaveAwardUnlock ();	
		}
	}

	/// <summary>
	/// Order matters. Labels are set first, then AwardCoin updates the star, then the score is
	/// persisted, unlocks are recomputed for this mode, the theme count is refreshed, and finally
	/// CelebrateStar starts and reads alreadyAwarded.
	/// </summary>
	private void SaveAwardUnlock ()
	{
		if (liveScore > 0) {
			bestNum.text = "+" + liveScore.ToString ();
		} else if (liveScore < 0) {
			bestNum.text = liveScore.ToString ();
		} else {
			bestNum.text = "par";
		}
		bestText.text = "new best!";
		bestText.color = colorGold;
		AwardCoin (liveScore);
		SaveBestScore (); 
		um.GetUnlockedLevels (msm.gameMode, true);
		tm.maxThemes = tm.GetMaxThemes ();
		StartCoroutine (CelebrateStar ());
	}

	private void SaveBestScore ()
	{
		Scene thisScene = SceneManager.GetActiveScene();
		string sceneName = thisScene.name;
		string[] str = sceneName.Split ('-');
		//stores the score in ObscuredPrefs by level so that we can tell which level it is when we look it up later
		if (msm.gameMode == 1) {
			// Mode 1 writes "bestScore" + course and mode 5 writes "bestBoostScore" + course. The
			// same value also goes to "bestScorePref", which Start reads on the next run. Only
			// modes 1 and 5 choose a per-course key here.
			bestPref = "bestScore" + str [0];
		} else if (msm.gameMode == 5) {
			bestPref = "bestBoostScore" + str [0];
		}
		ObscuredPrefs.SetInt (bestPref, liveScore);
		//
		ObscuredPrefs.SetInt ("bestScorePref", liveScore);
	}

	/// <summary>
	/// Goes ahead only when this round met the gold target and gold was not already held at Start.
	/// Otherwise the coroutine ends at once.
	/// </summary>
	private IEnumerator CelebrateStar (){
		if (liveScore <= goldTarget && !alreadyAwarded) {
			Scene thisScene = SceneManager.GetActiveScene ();
			string sceneName = thisScene.name;
			string[] str = sceneName.Split ('-');
			int courseNum;
			// The course number is parsed from the scene-name prefix. If it is not numeric,
			// TryParse leaves courseNum at 0.
			int.TryParse(str[0], out courseNum);
			gpgMan.PostMasterAchievement(msm.gameMode, courseNum);
			alreadyAwarded = true;
			// After a 1.3 s delay the full star scales to 1.5 on both axes over 0.6 s with an
			// eased ping-pong. The 1.5 s wait below lets the pulse begin before any fireworks.
			LeanTween.scaleX(starFull.gameObject, 1.5f, 0.6f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setDelay(1.3f);
			LeanTween.scaleY(starFull.gameObject, 1.5f, 0.6f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setDelay(1.3f);
			yield return new WaitForSeconds(1.5f);
			// At most ten fireworks are spawned, each after a random 0.2 to 1.2 s wait. The
			// integer Random.Range excludes its maximum, so x and y are whole numbers from -9 to
			// 8. A pass is skipped without waiting if levelComplete is false at that moment.
			for (int i=0;i<10;i++){
				if (levMan.levelComplete) {
					yield return new WaitForSeconds (Random.Range (0.2f, 1.2f));
					Vector3 tp = new Vector3 (Random.Range (-9, 9), Random.Range (-9, 9), 0);
					Instantiate (tarPar, tp, transform.rotation);
				}
			}
		}else {
			yield break;
		}
	}
}
