/*
 * Keeps one persistent Play Games object that signs the player in and pushes locally stored bests
 * to leaderboards and achievements. Awake lets only the first instance survive and keeps it across
 * scene loads. Unless a stored flag turns it off, Awake also signs in automatically. The two UI
 * entry points each activate Play Games and authenticate again, and only on success push data
 * before opening the native screen. Every value is read from ObscuredPrefs: a missing key means
 * that value is skipped, or counts as zero in a total. Reports are fire-and-forget, and their
 * callbacks ignore the result.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GPGManager : MonoBehaviour {

	/// <summary>
	/// Set once in Awake by FindObjectOfType. ShowAchievements calls into it, so an UnlockManager
	/// must exist in the scene where the surviving instance wakes. This object persists across
	/// scenes, and the shown code never looks the reference up again.
	/// </summary>
	private UnlockManager ul;
	/// <summary>
	/// Read from the autoGoogleSignIn pref in Awake, defaulting to true when that key has never
	/// been stored, so a first launch signs in on start. This class only reads the flag and never
	/// writes it.
	/// </summary>
	private bool autoSignIn;
	/// <summary>
	/// Points at the first instance to run Awake. Later copies destroy themselves, so other code
	/// can reach the manager through this field from any scene.
	/// </summary>
	public static GPGManager instance = null;

	/// <summary>
	/// Order matters: the duplicate check runs before anything else so that only one object
	/// registers, persists and starts a sign-in.
	/// </summary>
	void Awake (){
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			// A second copy, for example one created when the starting scene loads again, removes
			// its whole GameObject rather than just this component.
			Destroy(gameObject);    
			// Returning here stops the duplicate from marking itself persistent, looking up
			// UnlockManager or starting a second authentication in the same frame.
			return;
		}

		// Keeps the object alive through scene loads, so the static instance stays valid after the
		// first scene unloads.
		DontDestroyOnLoad(gameObject);
		ul = FindObjectOfType<UnlockManager> ();

		// HasKey is checked first so that an absent key takes the explicit default of true instead
		// of relying on what GetBool returns for a key that does not exist.
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("autoGoogleSignIn")) {
			autoSignIn = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool ("autoGoogleSignIn");
		} else {
			autoSignIn = true;
		}
		// This is the only automatic sign-in attempt per launch. ShowLeaderboards and
		// ShowAchievements do not depend on it, because each one authenticates again.
		if (autoSignIn) {
			Debug.Log ("auto signing in");
			AuthenticateUser ();
		}
	}

	/// <summary>
	/// Public so other code can start a sign-in on demand; it has the same steps as the automatic
	/// path in Awake.
	/// </summary>
	public void AuthenticateUser(){
		// Every method here that authenticates first activates Play Games, so Social.localUser and
		// the later report calls go through the Play Games platform.
		PlayGamesPlatform.DebugLogEnabled = false;
		PlayGamesPlatform.Activate();

		// The callback only logs the outcome. Nothing is stored, so no other method here checks
		// whether this attempt succeeded.
		Social.localUser.Authenticate((bool success) => {
			if(success){
				Debug.Log("Sign in successful");
			}else{
				Debug.Log("Sign in failed");
			}
		});
	}

	/// <summary>
	/// Authenticates, then on success uploads every local score and time before opening the
	/// leaderboard screen. On failure nothing is posted and no UI appears.
	/// </summary>
	public void ShowLeaderboards (){
		PlayGamesPlatform.DebugLogEnabled = false;
		PlayGamesPlatform.Activate();

		Social.localUser.Authenticate((bool success) => {
			if(success){
				// Posting comes before the UI call so the boards can include the player's current
				// local bests. The reports are asynchronous, and the UI does not wait for their
				// callbacks.
				PostAllScoresAndTimes();
				Social.ShowLeaderboardUI();

			}else{

			}
		});
	}

	/// <summary>
	/// Authenticates, then on success refreshes unlock data, awards any earned master achievements
	/// and opens the achievements screen. On failure it does nothing.
	/// </summary>
	public void ShowAchievements(){
		PlayGamesPlatform.DebugLogEnabled = false;
		PlayGamesPlatform.Activate();

		Social.localUser.Authenticate((bool success) => {
			if(success){
				// Calls UnlockManager.GetUnlockedLevels with (0, true) before the master check. It
				// relies on ul having been found in Awake.
				ul.GetUnlockedLevels(0,true);
				// Master awards are pushed here because no other shown path reports them in bulk.
				// Progress that was already reported is simply sent again.
				PostAllMasterAchievements();
				Social.ShowAchievementsUI();

			}else{

			}
		});
	}

	/// <summary>
	/// Sends three score reports (classic total, boost total, juggle record) and then fifteen
	/// course methods in course order. Each course method posts up to two boards, so at most 33
	/// reports go out per call.
	/// </summary>
	private void PostAllScoresAndTimes(){
		PostClassicTotalScore ();
		PostBoostTotalScore ();
		PostJuggleScore();
		PostOakParkTime ();
		PostFairmountTime ();
		PostCastlecreekTime ();
		PostAbbeyFieldsTime ();
		PostGlenhavenTime ();
		PostLibertyPeaksTime ();
		PostPineGroveTime ();
		PostSandyGulfTime ();
		PostFoxrockTime ();
		PostCrescentBayTime ();
		PostMiddletonTime ();
		PostWestportTime ();
		PostCableBeachTime ();
		PostOakPark2Time ();
		PostFairmount2Time ();
	}
		

	/// <summary>
	/// Shared sink for every leaderboard post in this class. It passes the value through unchanged,
	/// and its empty callback ignores whether the report succeeded.
	/// </summary>
	public void PostScore(int score, string leaderboard){

			Social.ReportScore (score, leaderboard, (bool success) => {} );

	}

	/// <summary>
	/// For each course 1 to 15, awards the mode 1 master achievement when the stored bestScore is
	/// at or below that course's threshold, and the mode 5 one when bestBoostScore is. Lower stored
	/// values qualify.
	/// </summary>
	private void PostAllMasterAchievements(){
		// Example: a stored bestScore1 of -10 meets the -10 threshold and reports (1,1); -9 does
		// not. HasKey guards each read, so a course never played is skipped.
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore1") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore1") <= -10)
			PostMasterAchievement(1,1);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore2") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore2") <= -11)
			PostMasterAchievement(1,2);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore3") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore3") <= -12)
			PostMasterAchievement(1,3);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore4") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore4") <= -11)
			PostMasterAchievement(1,4);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore5") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore5") <= -13)
			PostMasterAchievement(1,5);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore6") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore6") <= -11)
			PostMasterAchievement(1,6);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore7") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore7") <= -11)
			PostMasterAchievement(1,7);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore8") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore8") <= -12)
			PostMasterAchievement(1,8);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore9") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore9") <= -14)
			PostMasterAchievement(1,9);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore10") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore10") <= -13)
			PostMasterAchievement(1,10);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore11") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore11") <= -13)
			PostMasterAchievement(1,11);
		// Course 12 has the strictest classic threshold at -15. The thresholds differ per course
		// and are not derived from one another.
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore12") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore12") <= -15)
			PostMasterAchievement(1,12);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore13") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore13") <= -14)
			PostMasterAchievement(1,13);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore14") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore14") <= -14)
			PostMasterAchievement(1,14);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestScore15") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestScore15") <= -13)
			PostMasterAchievement(1,15);
		// Boost-mode bests map to gameMode 5. Courses 1 to 9 share a threshold of -9.
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore1") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore1") <= -9)
			PostMasterAchievement(5,1);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore2") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore2") <= -9)
			PostMasterAchievement(5,2);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore3") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore3") <= -9)
			PostMasterAchievement(5,3);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore4") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore4") <= -9)
			PostMasterAchievement(5,4);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore5") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore5") <= -9)
			PostMasterAchievement(5,5);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore6") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore6") <= -9)
			PostMasterAchievement(5,6);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore7") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore7") <= -9)
			PostMasterAchievement(5,7);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore8") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore8") <= -9)
			PostMasterAchievement(5,8);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore9") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore9") <= -9)
			PostMasterAchievement(5,9);
		// Courses 10 to 15 use -12 for boost mode, so a stored -11 on course 10 earns nothing
		// while -11 on course 9 does.
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore10") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore10") <= -12)
			PostMasterAchievement(5,10);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore11") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore11") <= -12)
			PostMasterAchievement(5,11);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore12") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore12") <= -12)
			PostMasterAchievement(5,12);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore13") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore13") <= -12)
			PostMasterAchievement(5,13);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore14") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore14") <= -12)
			PostMasterAchievement(5,14);
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("bestBoostScore15") && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("bestBoostScore15") <= -12)
			PostMasterAchievement(5,15);
	}

	/// <summary>
	/// Maps a course and mode pair to an unlock achievement id and reports it as complete. Only
	/// courses 2 to 15 with gameMode 1 or 5 have ids.
	/// </summary>
	public void PostCourseUnlockedAchievement(int gameMode, int course){
		string a = string.Empty;

		// The chain starts at course 2, so course 1 has no unlock achievement in this method.
		if(course == 2){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT_SPEEDRUN";
		}else if(course == 3){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_CASTLECREEK";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_CASTLECREEK_SPEEDRUN";
		}else if(course == 4){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_ABBEY_FIELDS";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_ABBEY_FIELDS_SPEEDRUN";
		}else if(course == 5){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_GLENHAVEN";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_GLENHAVEN_SPEEDRUN";
		}else if(course == 6){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_LIBERTY_PEAKS";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_LIBERTY_PEAKS_SPEEDRUN";
		}else if(course == 7){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_PINE_GROVE";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_PINE_GROVE_SPEEDRUN";
		}else if(course == 8){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_SANDY_GULF";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_SANDY_GULF_SPEEDRUN";
		}else if(course == 9){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_FOXROCK";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_FOXROCK_SPEEDRUN";
		}else if(course == 10){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_CRESCENT_BAY";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_CRESCENT_BAY_SPEEDRUN";
		}else if(course == 11){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_MIDDLETON";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_MIDDLETON_SPEEDRUN";
		}else if(course == 12){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_WESTPORT";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_WESTPORT_SPEEDRUN";
		}else if(course == 13){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_CABLE_BEACH";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_CABLE_BEACH_SPEEDRUN";
		}else if(course == 14){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_OAK_PARK_2";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_OAK_PARK_2_SPEEDRUN";
		}else if(course == 15){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT_2";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT_2_SPEEDRUN";
		}



		// 100 percent progress completes the achievement in one call. The callback ignores the
		// result, so a failed report is not retried here.
		Social.ReportProgress (a, 100d, (bool success) => {} );
	}

	/// <summary>
	/// Same mapping shape as PostCourseUnlockedAchievement, but for master ids and including course
	/// 1. PostAllMasterAchievements passes mode 1 for classic bests and mode 5 for boost bests.
	/// </summary>
	public void PostMasterAchievement(int gameMode, int course){
		string a = string.Empty;

		if(course == 1){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_OAK_PARK_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_OAK_PARK_SPEEDRUN_MASTER";
		}else if(course == 2){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT_SPEEDRUN_MASTER";
		}else if(course == 3){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_CASTLECREEK_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_CASTLECREEK_SPEEDRUN_MASTER";
		}else if(course == 4){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_ABBEY_FIELDS_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_ABBEY_FIELDS_SPEEDRUN_MASTER";
		}else if(course == 5){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_GLENHAVEN_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_GLENHAVEN_SPEEDRUN_MASTER";
		}else if(course == 6){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_LIBERTY_PEAKS_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_LIBERTY_PEAKS_SPEEDRUN_MASTER";
		}else if(course == 7){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_PINE_GROVE_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_PINE_GROVE_SPEEDRUN_MASTER";
		}else if(course == 8){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_SANDY_GULF_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_SANDY_GULF_SPEEDRUN_MASTER";
		}else if(course == 9){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_FOXROCK_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_FOXROCK_SPEEDRUN_MASTER";
		}else if(course == 10){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_CRESCENT_BAY_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_CRESCENT_BAY_SPEEDRUN_MASTER";
		}else if(course == 11){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_MIDDLETON_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_MIDDLETON_SPEEDRUN_MASTER";
		}else if(course == 12){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_WESTPORT_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_WESTPORT_SPEEDRUN_MASTER";
		}else if(course == 13){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_CABLE_BEACH_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_CABLE_BEACH_SPEEDRUN_MASTER";
		}else if(course == 14){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_OAK_PARK_2_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_OAK_PARK_2_SPEEDRUN_MASTER";
		}else if(course == 15){
			if(gameMode == 1)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT_2_MASTER";
			if(gameMode == 5)
				a = "YOUR_ACHIEVEMENT_ID_FAIRMOUNT_2_SPEEDRUN_MASTER";
		}
			
		// The report is sent once per call with full progress. Calling it again for an already
		// completed achievement only repeats the report.
		Social.ReportProgress (a, 100d, (bool success) => {} );
	}

	/// <summary>
	/// Posts the juggle record only when one has been saved, so a player who never played that mode
	/// sends nothing to that board.
	/// </summary>
	private void PostJuggleScore(){
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("juggleRecordPref")){
			// The record is posted as stored, with no scaling, unlike the course times below.
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("juggleRecordPref");
			PostScore (a, "YOUR_LEADERBOARD_ID_JUGGLE_MODE_BEST_SCORE");
		}
	}

	/// <summary>
	/// Adds up the stored classic best for every course that has one and posts the sum as a single
	/// total score.
	/// </summary>
	private void PostClassicTotalScore(){
		// Example: bestScore1 = -3 and bestScore2 = 2 with no other keys gives a = -1. Missing
		// courses add nothing.
		int a = 0;
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore1")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore1");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore2")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore2");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore3")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore3");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore4")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore4");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore5")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore5");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore6")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore6");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore7")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore7");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore8")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore8");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore9")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore9");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore10")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore10");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore11")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore11");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore12")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore12");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore13")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore13");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore14")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore14");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestScore15")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestScore15");
		}
		// Posted even when no key exists, in which case the total sent is 0.
		PostScore (a, "YOUR_LEADERBOARD_ID_CLASSIC_MODE_TOTAL_SCORE");
	}

	/// <summary>
	/// Same summation as the classic total, over bestBoostScore1 to bestBoostScore15.
	/// </summary>
	public void PostBoostTotalScore(){
		int a = 0;
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore1")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore1");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore2")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore2");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore3")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore3");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore4")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore4");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore5")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore5");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore6")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore6");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore7")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore7");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore8")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore8");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore9")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore9");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore10")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore10");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore11")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore11");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore12")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore12");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore13")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore13");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore14")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore14");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostScore15")) {
			a = a + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostScore15");
		}
		// Like the classic total, this posts 0 when no boost scores are stored.
		PostScore (a, "YOUR_LEADERBOARD_ID_BOOST_MODE_TOTAL_SCORE");
	}

	/// <summary>
	/// Each course method reads two stored times, one for the standard board and one for the
	/// speedrun board, and multiplies each by 10 before posting. Either half is skipped when its
	/// key is absent.
	/// </summary>
	public void PostOakParkTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse1TimePref")) {
			// Example: a stored value of 754 is posted as 7540. The same factor of 10 is used for
			// every course and both boards.
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse1TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_OAK_PARK");
		}
		// The speedrun time has its own key and board, so one can be posted without the other.
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse1TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse1TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_OAK_PARK_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 2: reads keys ending in Course2TimePref and posts to the Fairmount boards.
	/// </summary>
	public void PostFairmountTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse2TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse2TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_FAIRMOUNT");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse2TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse2TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_FAIRMOUNT_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 3: same two-step read, scale and post against the course 3 keys.
	/// </summary>
	public void PostCastlecreekTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse3TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse3TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_CASTLECREEK");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse3TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse3TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_CASTLECREEK_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 4: the key index, rather than the method name, selects which stored time is read.
	/// </summary>
	public void PostAbbeyFieldsTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse4TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse4TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_ABBEY_FIELDS");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse4TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse4TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_ABBEY_FIELDS_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 5: both halves are independent, so a missing standard time does not block the
	/// speedrun post.
	/// </summary>
	public void PostGlenhavenTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse5TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse5TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_GLENHAVEN");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse5TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse5TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_GLENHAVEN_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 6: same pattern, with the factor of 10 applied before PostScore.
	/// </summary>
	public void PostLibertyPeaksTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse6TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse6TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_LIBERTY_PEAKS");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse6TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse6TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_LIBERTY_PEAKS_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 7: same pattern against the course 7 keys.
	/// </summary>
	public void PostPineGroveTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse7TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse7TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_PINE_GROVE");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse7TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse7TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_PINE_GROVE_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 8: same pattern against the course 8 keys.
	/// </summary>
	public void PostSandyGulfTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse8TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse8TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_SANDY_GULF");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse8TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse8TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_SANDY_GULF_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 9: same pattern against the course 9 keys.
	/// </summary>
	public void PostFoxrockTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse9TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse9TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_FOXROCK");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse9TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse9TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_FOXROCK_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 10: the keys switch to two-digit indices here, for example bestCourse10TimePref.
	/// </summary>
	public void PostCrescentBayTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse10TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse10TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_CRESCENT_BAY");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse10TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse10TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_CRESCENT_BAY_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 11: same pattern against the course 11 keys.
	/// </summary>
	public void PostMiddletonTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse11TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse11TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_MIDDLETON");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse11TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse11TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_MIDDLETON_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 12: same pattern against the course 12 keys.
	/// </summary>
	public void PostWestportTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse12TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse12TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_WESTPORT");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse12TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse12TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_WESTPORT_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 13: same pattern against the course 13 keys.
	/// </summary>
	public void PostCableBeachTime(){
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse13TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse13TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_CABLE_BEACH");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse13TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse13TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_CABLE_BEACH_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 14 posts to the Oak Park 2 boards, a separate pair from course 1.
	/// </summary>
	public void PostOakPark2Time() {
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse14TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse14TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_OAK_PARK_2");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse14TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse14TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_OAK_PARK_2_SPEEDRUN");
		}
	}

	/// <summary>
	/// Course 15 is the last one PostAllScoresAndTimes calls, and it posts to the Fairmount 2
	/// boards, separate from course 2.
	/// </summary>
	public void PostFairmount2Time() {
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestCourse15TimePref")) {
			int a = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestCourse15TimePref") * 10;
			PostScore (a, "YOUR_LEADERBOARD_ID_FAIRMOUNT_2");
		}
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey ("bestBoostSpeedrunCourse15TimePref")) {
			int b = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("bestBoostSpeedrunCourse15TimePref") * 10;
			PostScore (b, "YOUR_LEADERBOARD_ID_FAIRMOUNT_2_SPEEDRUN");
		}
	}
}
