/*
 * Runs one level scene from load to restart. Awake reads the battery-saver and practice
 * preferences and builds the canvas and controller prefabs that match MySceneManager.gameMode;
 * Start then finds the player and the other managers and records the spawn point, so Start and
 * every public method depend on msm having been set in Awake. The integer gameMode picks nearly
 * every branch: 1 and 5 count shots on ScoreboardController, 2 and 6 time runs with
 * ScoreboardTimedController and TimeManager, and 3 uses the practice canvas with FreePlayManager.
 * RespawnPlayer and RestartScene both send the player back to originalPos and hold input off until
 * MakeControllable turns it back on. Per-hole scores and times go to ObscuredPrefs under keys
 * built from the hole number or the scene name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityStandardAssets.ImageEffects;

using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Most fields are filled by scene searches in Awake and Start, and which ones stay null depends on
/// gameMode: sc only for modes 1 and 5, stc and timMan only for 2 and 6, fpMan and pracBtns only
/// for 3, scoreboard and rIcon for every mode except 3.
/// </summary>
public class LevelManager : MonoBehaviour {

	private SoundManager sndMan;
	private ScoreManager scoreMan;
	private ThemeManager tm;
	private ResultController rc;
	private ScoreboardController sc;
	private ScoreboardTimedController stc;
	private PauseController pauCon;
	private MySceneManager msm;
	private TimeManager timMan;
	private FreePlayManager fpMan;

	private GameObject rePar;

	private ParticleSystem respawnParticle;
	/// <summary>
	/// Emission is enabled once in Start; afterwards the particle system is only replayed on each
	/// respawn.
	/// </summary>
	private ParticleSystem.EmissionModule reParPsEm;

	//Collectables
	public List<CollectableController> collectables = new List<CollectableController>();

	/// <summary>
	/// Stays null when the scene has no CrateController, and RestartScene repeats that same
	/// existence check before it loops over the array.
	/// </summary>
	private CrateController[] crates;

	private GameObject target;

	//Main Bottom Menu GameObjects
	private GameObject canvas;

	GameGUIController scoreboard;
	private Camera cam;

	private PlayerController player;
	/// <summary>
	/// Captured from the player's position in Start; the respawn particle is placed here and both
	/// respawn paths teleport the player back to it.
	/// </summary>
	public Vector3 originalPos;
	private Rigidbody2D rb;

	public bool levelComplete;
	public bool sbShowing;
	/// <summary>
	/// False during a respawn or restart and set back to true by MakeControllable after a short
	/// delay.
	/// </summary>
	public bool controllable;

	private GameObject controllers;
	private PracticeGUIController pracBtns;
	private GameObject rIcon;

	/// <summary>
	/// Scene-keyed best-time pref name, set only by SetActualBestTimePref and left null outside
	/// modes 2 and 6.
	/// </summary>
	private string actualBestTimePref;
	private string actualCourseBestTime;

	
	//Icons for views
	private Sprite golferIcon;
	private Sprite rocketIcon;

	public bool practiceMode;
	private bool batterySaver;

	/// <summary>
	/// Awake runs before Start, so msm and the instantiated canvas already exist when Start and the
	/// other scripts look for them.
	/// </summary>
	void Awake(){

		//battery mode check

		if(ObscuredPrefs.HasKey("batterySaver")){
			batterySaver = ObscuredPrefs.GetBool("batterySaver");
		}else{
			batterySaver = false;
		}
			
		if(batterySaver){
			// With battery saver on the frame rate is capped at 60; -1 leaves it at the platform
			// default.
			Application.targetFrameRate = 60;

		}else{
			Application.targetFrameRate = -1;

		}
			

		msm = FindObjectOfType<MySceneManager>();

		if(msm.gameMode == 1){
			
			canvas = Instantiate(Resources.Load("Canvases/CanvasClassic")) as GameObject;
			controllers = Instantiate(Resources.Load("Controllers/ControllersClassic")) as GameObject;
			sc = FindObjectOfType<ScoreboardController>();

			// Instantiate appends "(Clone)" to the name, so renaming is what lets the
			// GameObject.Find("Canvas/IngameRestartButton") path in Start resolve.
			canvas.name = "Canvas";
			controllers.name = "Controllers";
		}else if(msm.gameMode == 5){
			
			canvas = Instantiate(Resources.Load("Canvases/CanvasBoost")) as GameObject;
			controllers = Instantiate(Resources.Load("Controllers/ControllersClassic")) as GameObject;
			sc = FindObjectOfType<ScoreboardController>();

			canvas.name = "Canvas";
			controllers.name = "Controllers";
		}else if(msm.gameMode == 2 || msm.gameMode == 6){

			canvas = Instantiate(Resources.Load("Canvases/CanvasTimed")) as GameObject;
			controllers = Instantiate(Resources.Load("Controllers/ControllersTimed")) as GameObject;

			stc = FindObjectOfType<ScoreboardTimedController>();

			canvas.name = "Canvas";
			controllers.name = "Controllers";



		}else if(msm.gameMode == 3){

			canvas = Instantiate(Resources.Load("Canvases/CanvasPractice")) as GameObject;
			controllers = Instantiate(Resources.Load("Controllers/ControllersPractice")) as GameObject;

			fpMan = FindObjectOfType<FreePlayManager>();

			canvas.name = "Canvas";
			controllers.name = "Controllers";

			// The icons are loaded only in practice mode, because ModeButtonIcon, their only user,
			// runs only in mode 3.
			golferIcon = Resources.Load<Sprite>("golferIcon");
			rocketIcon = Resources.Load<Sprite>("rocketIcon");
		
		


		}


		target = GameObject.Find("Target/disc");
		target.GetComponent<HitTarget>().enabled = true;



		if(ObscuredPrefs.HasKey("PracticeModeOn")){
			practiceMode = ObscuredPrefs.GetBool("PracticeModeOn");
		}else{
			practiceMode = false;

		}

		// The stored practice flag only counts when hasGonePro is exactly 1; any other value
		// forces it off.
		if(ObscuredPrefs.GetInt("hasGonePro") != 1){
			practiceMode = false;

		}


		// Outside practice mode, practice mode writes the scene name to the debug label, and
		// otherwise hides the practice-next button. FindWithTag only finds active objects, so this
		// must run while that button is still active.
		if(msm.gameMode != 3){
			if(practiceMode){
				
				string name = SceneManager.GetActiveScene().name;

				GameObject.FindWithTag("DebugUI").GetComponent<Text>().text = name + "\npractice mode";

			}else{
				
				GameObject.FindWithTag("PracticeNextButton").SetActive(false);

			}
		}
	}
		

	void Start(){


		sndMan = FindObjectOfType<SoundManager>();

		//Find playercontroller as "player"
		player = FindObjectOfType<PlayerController>();

		scoreMan = FindObjectOfType<ScoreManager>();

		// Only the shot-counting modes 1, 5 and 3 reset the score here; the timed modes leave it
		// as it is.
		if(msm.gameMode == 1 || msm.gameMode == 5 || msm.gameMode == 3){
			scoreMan.score = 0;
		}

		originalPos = player.transform.position;
		rb = player.GetComponent<Rigidbody2D>();

		//Respawn Particle Instance, named, colored from theme manager
		tm = FindObjectOfType<ThemeManager>();

		rePar = Instantiate(Resources.Load("Particles/RespawnParticle") as GameObject);
		rePar.transform.position = originalPos;
		rePar.name = "Respawn Particle";

		respawnParticle = rePar.GetComponent<ParticleSystem>();
		reParPsEm = respawnParticle.emission;
		reParPsEm.enabled = true;

		// The particle takes its start color from the theme's current splash color.
		respawnParticle.startColor = tm.currentSplash;

		//Level can be completed only AFTER the player enters the hole, otherwise hole could be bypassed
		//Also spamming reset

		levelComplete = false;

		//Scoreboard showing? no, not when starting level

		sbShowing = false;

		//Player controllable when starting level

		controllable = true;

		//Get scoreboard GameObject for sliding
		if(msm.gameMode != 3){
			scoreboard = FindObjectOfType<GameGUIController>();
			rIcon = GameObject.Find("Canvas/IngameRestartButton");
		}

		if(msm.gameMode == 3){

			pracBtns = FindObjectOfType<PracticeGUIController>();

			// Parks the practice panel at y = -2200, the same resting position that RestartScene
			// restores.
			pracBtns.GetComponent<RectTransform>().localPosition = new Vector2(0,-2200);


			ModeButtonIcon();


		}
	

		//Find camera
		cam = FindObjectOfType<Camera>();

		//Turn OFF the blur script on the camera AT the start.
		(cam.GetComponent(typeof(BlurOptimized)) as UnityStandardAssets.ImageEffects.BlurOptimized).enabled = false;

		rc = FindObjectOfType<ResultController>();

		pauCon = FindObjectOfType<PauseController>();


		if(msm.gameMode == 2 || msm.gameMode == 6){
			timMan = FindObjectOfType<TimeManager>();

		}
			
		//tutorial 5
		if(FindObjectOfType<TipManager>() != null && !player.devMode){
			FindObjectOfType<TipManager>().EnableTip();
		}

		// The crates are gathered only when at least one exists, so crates stays null in
		// crate-free levels.
		if (FindObjectOfType<CrateController>() != null) {
			crates = FindObjectsOfType<CrateController>();
		}

		// Every collectable is gathered once; hidden ones stay in the list.
		collectables.AddRange(FindObjectsOfType<CollectableController>());

		//Get rid of the collectables, unless one of the star modes [practice included]

		if(msm.gameMode == 5 || msm.gameMode == 6 || (msm.gameMode == 3 && !(ObscuredPrefs.GetBool("classicModeOnPref"))) ||
			(player.devMode && !player.classicControls))
		{

			// Collectables are used in modes 5 and 6, in practice when classicModeOnPref is false,
			// and in dev mode without classic controls; in any other case each one is deactivated
			// below.
			LoadCollectables();

		}else{

			foreach(CollectableController c in collectables){
				
				c.gameObject.SetActive(false);
			}

		}
	}

	/// <summary>
	/// Plays the roll-in for each collectable, nearest to the player first, with each delay 0.15 s
	/// later than the one before. For example, stars at distances 4, 1 and 9 are reordered to 1, 4,
	/// 9 and get delays 0.15, 0.30 and 0.45. An empty list skips all of this.
	/// </summary>
	public void LoadCollectables(){


		//If there are no collectables at all, then dont use this fancy system.

		//Fancy roll in sfx

		if(collectables.Count != 0){
			// The field is replaced by the sorted copy, so ResetCollectables later walks the list
			// in this distance order.
			collectables = collectables.OrderBy(x => Vector2.Distance(player.transform.position, x.transform.position)).ToList();

			float rollInSfxTime = 0.15f;

			for(int i = 0; i < collectables.Count; i++){

				collectables[i].AnimInCollectable(rollInSfxTime);

				rollInSfxTime += 0.15f;
			}
		}
	}

	/// <summary>
	/// Returns every collectable to its untouched state: position, size-dependent scale, white tint
	/// and enabled collider. It also zeroes the player's collected count and restarts each
	/// collectable's spin and any RotateObject motion.
	/// </summary>
	private void ResetCollectables(){

		player.collected = 0;

		foreach(CollectableController c in collectables){

			// Tweens are cancelled first; otherwise a running collect animation would keep moving
			// or scaling the star after these reset values are written.
			LeanTween.cancel(c.gameObject);

			c.transform.position = c.originalPosition;

			float scale = MyConstants.normalCollectableStar;
			if(c.isSmall){
				scale = MyConstants.smallCollectableStar;
			}

			c.transform.localScale = new Vector3(scale,scale,scale);

			c.GetComponent<SpriteRenderer>().color = Color.white;
			c.GetComponent<CircleCollider2D>().enabled = true;

			c.SpinAndShine();

		}

		//Loop through all rotate objects. (They are now children of their parent obj)

		//Optional in case there aren't any

		if(FindObjectOfType<RotateObject>() != null){
			// RotateCollectable is called on each RotateObject found, and the search only happens
			// when at least one exists.
			RotateObject[] ro = FindObjectsOfType<RotateObject>();

			foreach (RotateObject r in ro) {
				r.RotateCollectable();
			}
		}
	}
		
	/// <summary>
	/// A lighter reset than RestartScene: it moves the player back and replays the effects, but
	/// leaves the score, crates, scoreboard and prefs untouched.
	/// </summary>
	public void RespawnPlayer()
	{
		if(!player.classicControls){
			player.isRespawning = true;

			if(player.BoostButtonsOn){
				player.BBtn1.GetComponent<SpriteRenderer>().color = player.colorHidden;
				player.BBtn2.GetComponent<SpriteRenderer>().color = player.colorHidden;


			}
			
		}

		// The trail is switched off so the teleport does not draw a streak from the old position
		// to the spawn; MakeControllable turns it back on.
		player.GetComponent<TrailRenderer>().enabled = false;

		//Player is NOT controllable
		controllable = false;

		//Hide scoreboard
		sbShowing = false;

		//Play respawn sound
		sndMan.PlayRespawn();

		player.gameObject.SetActive(true);

		// Velocity and spin are cleared so no momentum carries over into the respawn.
		rb.velocity = Vector3.zero;
		rb.angularVelocity = 0.0f;

		player.transform.position = originalPos;
		// The integer Random.Range excludes its maximum, so the random z rotation is a whole
		// degree from 0 to 359.
		player.transform.rotation = Quaternion.Euler(0f,0f,Random.Range(0,360));

		if(!batterySaver){
			respawnParticle.Play();
		}

		//Respawn can be activated immediately after pressing it the first time
		//So it needs a restart... fixed by waiting before it can be restarted again
		StartCoroutine(MakeControllable(0.1f));

		player.SetExitWaterPhysics();

		// In practice mode with classic controls, once at least one shot has been taken, the
		// perfects texts fade to the faded gold color; RestartScene restores full gold.
		if(msm.gameMode == 3 && scoreMan.score >= 1 
			&& player.classicControls 
		){

			scoreMan.perfectsText.color = scoreMan.colorFadedGold;
			scoreMan.perfectsRecordText.color = scoreMan.colorFadedGold;

		}

	}

	/// <summary>
	/// Two-stage re-enable. After t seconds input returns, then after a further 0.2 s (0.12 s in
	/// practice mode) the trail returns. With t = 0.1 the trail comes back 0.3 s or 0.22 s after
	/// the respawn, measured in scaled time.
	/// </summary>
	IEnumerator MakeControllable (float t) {
		yield return new WaitForSeconds(t);  //Wait.

		controllable = true;

		if(msm.gameMode != 3){
			yield return new WaitForSeconds(0.2f);
		}else if (msm.gameMode == 3){
			yield return new WaitForSeconds(0.12f);
		}

		player.GetComponent<TrailRenderer>().enabled = true;

	}

	//Level Restart

	public void RestartScene()
	{

		//Turn off bunch o stuff
		player.LForce = false;
		// Both force flags are cleared so no push carries into the new attempt. The rest of
		// RestartScene resets crates, the mode's scoreboard, the score and prefs, then moves the
		// player back the same way RespawnPlayer does.
		player.RForce = false;

		player.GetComponent<TrailRenderer>().enabled = false;

		//Crates
		if(FindObjectOfType<CrateController>() != null)
		{
			// crates is non-null here because the guard above is the same check Start used to fill
			// it.
			foreach(CrateController crate in  crates){
				crate.ResetCrate();
			}
		}

		levelComplete = false;

		//Status Updates
		if(msm.gameMode == 1 || msm.gameMode == 5){
			player.restartsFlashing = false;
			sbShowing = false;

			LeanTween.cancel(scoreboard.gameObject); //Cancel the gotonext tween

			// The time scale is forced back to 1 in case the level end changed it.
			Time.timeScale = 1f;

			LeanTween.cancel(sc.liveScoreText.gameObject);

			LeanTween.cancel(sc.starFull.gameObject);

			// A zero-duration scale tween snaps the object back to scale 1 at once, undoing any
			// pulse cancelled mid-way.
			LeanTween.scaleX(sc.starFull.gameObject, 1f, 0f);
			LeanTween.scaleY(sc.starFull.gameObject, 1f, 0f);

			LeanTween.cancel(sc.nextB);

			LeanTween.scaleX(sc.nextB, 1f, 0f);
			LeanTween.scaleY(sc.nextB, 1f, 0f);

			LeanTween.scaleX(sc.okB, 1f, 0f);
			LeanTween.scaleY(sc.okB, 1f, 0f);

			LeanTween.scaleX(sc.liveScoreText.gameObject, 1f, 0f);
			LeanTween.scaleY(sc.liveScoreText.gameObject, 1f, 0f);

			// Clearing sbDone stops the finished state of the previous attempt from carrying into
			// this one.
			sc.sbDone = false;

			sc.bestText.text = "best";

		}else if(msm.gameMode ==2 || msm.gameMode ==6){

			sbShowing = false;

			LeanTween.cancel(scoreboard.gameObject); //Cancel the gotonext tween

			Time.timeScale = 1f;

			stc.liveScoreText.color = Color.white;

			// Runs before the timer is reset further down, so a best time stored at the end of the
			// last run can be copied into this hole's key and display.
			UpdateGenericBestTime ();

			LeanTween.cancel(stc.liveScoreText.gameObject);
			LeanTween.cancel(stc.nextB);

			LeanTween.scaleX(stc.nextB, 1f, 0f);
			LeanTween.scaleY(stc.nextB, 1f, 0f);

			LeanTween.scaleX(stc.okB, 1f, 0f);
			LeanTween.scaleY(stc.okB, 1f, 0f);

			LeanTween.scaleX(stc.liveScoreText.gameObject, 1f, 0f);
			LeanTween.scaleY(stc.liveScoreText.gameObject, 1f, 0f);

			stc.sbDone = false;


			stc.bestText.text = "best";

		}else if(msm.gameMode == 3){

			sbShowing = false;

			LeanTween.cancel(pracBtns.gameObject); 
			// Moves the practice panel back to the y = -2200 position set in Start.
			pracBtns.GetComponent<RectTransform>().localPosition = new Vector2(0,-2200);

			scoreMan.score = 0;

			fpMan.perfectCount = 0;


			// In chill mode the score labels are left untouched. Otherwise the zeroed shot count
			// goes to the classic or the boost label, depending on fpMan.classicModeOn.
			if(!(fpMan.chillOn)){

				if(fpMan.classicModeOn){
					GameObject.FindWithTag("ShotsUI").GetComponent<Text>().text = scoreMan.score.ToString();

				}else{

					GameObject.FindWithTag("BoostShotsUI").GetComponent<Text>().text = scoreMan.score.ToString();
				}

				scoreMan.perfectsText.text = fpMan.perfectCount.ToString();

				// perfectCount was just set to 0, so this branch blanks the perfects texts and
				// puts back the gold that RespawnPlayer may have faded.
				if(fpMan.perfectCount == 0){
					scoreMan.perfectsText.text = string.Empty;
					scoreMan.perfectsText.color = scoreMan.colorGold;
					scoreMan.perfectsRecordText.text = string.Empty;
				}

			}



		}

		rc.disableObject();

		(cam.GetComponent(typeof(BlurOptimized)) as UnityStandardAssets.ImageEffects.BlurOptimized).enabled = false;

		// The scoreboard is moved back to y = -2200 in every mode except practice, where the
		// scoreboard field is null.
		if(msm.gameMode != 3){
			scoreboard.GetComponent<RectTransform>().localPosition = new Vector2(0,-2200);
		}
		pauCon.Unpause();
		if(msm.gameMode == 1 || msm.gameMode == 5){
			scoreMan.score = 0;

			//Fix score display
			if(msm.gameMode == 1){
				GameObject.FindWithTag("ShotsUI").GetComponent<Text>().text = scoreMan.score.ToString();
			}else if(msm.gameMode == 5){
				GameObject.FindWithTag("BoostShotsUI").GetComponent<Text>().text = scoreMan.score.ToString();
			}




			//Store current score as is, whatever it is
			//Updates tables

			if(scoreMan.currentHole == 1){
				// The score was zeroed above, so restarting hole 3, for example, stores 0 in
				// score3Pref; a hole outside 1 to 9 writes nothing.
				ObscuredPrefs.SetInt("score1Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 2){
				ObscuredPrefs.SetInt("score2Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 3){
				ObscuredPrefs.SetInt("score3Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 4){
				ObscuredPrefs.SetInt("score4Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 5){
				ObscuredPrefs.SetInt("score5Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 6){
				ObscuredPrefs.SetInt("score6Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 7){
				ObscuredPrefs.SetInt("score7Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 8){
				ObscuredPrefs.SetInt("score8Pref", scoreMan.score);

			}else if(scoreMan.currentHole == 9){
				ObscuredPrefs.SetInt("score9Pref", scoreMan.score);

			}

			//RESTART | won't update if in regular mode, updates if in classic or star.
			if(msm.gameMode == 5){
				// Boost mode only: ShowLevelBest gets the best-score texts for holes 1 through the
				// current hole, so hole 3 passes three texts.
				if(scoreMan.currentHole == 1){
					sc.ShowLevelBest(new Text[]{sc.best1Text});
				}else if(scoreMan.currentHole == 2){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text});
				}else if(scoreMan.currentHole == 3){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text, sc.best3Text});
				}else if(scoreMan.currentHole == 4){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text, sc.best3Text, sc.best4Text});
				}else if(scoreMan.currentHole == 5){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text, sc.best3Text, sc.best4Text, sc.best5Text});
				}else if(scoreMan.currentHole == 6){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text, sc.best3Text, sc.best4Text, sc.best5Text, sc.best6Text});
				}else if(scoreMan.currentHole == 7){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text, sc.best3Text, sc.best4Text, sc.best5Text, sc.best6Text, sc.best7Text});
				}else if(scoreMan.currentHole == 8){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text, sc.best3Text, sc.best4Text, sc.best5Text, sc.best6Text, sc.best7Text, sc.best8Text});
				}else if(scoreMan.currentHole == 9){
					sc.ShowLevelBest(new Text[]{sc.best1Text, sc.best2Text, sc.best3Text, sc.best4Text, sc.best5Text, sc.best6Text, sc.best7Text, sc.best8Text, sc.best9Text});
				}
			}

		}

		//Tutorial 9
		if(FindObjectOfType<TipManager>() != null && !player.devMode){
			FindObjectOfType<TipManager>().EnableTip();
		}
			
		//Player is not controllable until the respawn delay has passed
		controllable = false;

		//Respawn Noise
		sndMan.PlayRespawn();

		//Restart button pulse highlight
		if(msm.gameMode != 3){
			// The restart icon pulse is cancelled and snapped back to scale 1, then grows to 1.2
			// over 0.1 s and ping-pongs back once. It ignores the time scale, so it still plays
			// while the game is paused.
			LeanTween.cancel(rIcon);

			LeanTween.scaleX(rIcon, 1f, 0f);
			LeanTween.scaleY(rIcon, 1f, 0f);

			LeanTween.scaleX(rIcon, 1.2f, 0.1f).setEase(LeanTweenType.easeSpring).setLoopPingPong(1).setIgnoreTimeScale(true);
			LeanTween.scaleY(rIcon, 1.2f, 0.1f).setEase(LeanTweenType.easeSpring).setLoopPingPong(1).setIgnoreTimeScale(true);
		}
		//Same movement as before, just for move back to original position
		player.gameObject.SetActive(true);

		// Same teleport as in RespawnPlayer: velocity and spin cleared, then the player is put
		// back at the spawn with a random rotation.
		rb.velocity = Vector3.zero;
		rb.angularVelocity = 0.0f;
		player.transform.position = originalPos;
		player.transform.rotation = Quaternion.Euler(0f,0f,Random.Range(0,360));

		if(!batterySaver){
			respawnParticle.Play();
		}

		if(msm.gameMode ==2 || msm.gameMode == 6){
			// The timer is reset and startingBest is set to the current best time converted to
			// hundredths.
			timMan.Reset();

			timMan.startingBest = timMan.FloatTimeToHundreths( scoreMan.bestTime );
		}

		//Respawn can be activated immediately after pressing it the first time
		//So it needs a restart... fixed by waiting before it can be restarted again
		StartCoroutine(MakeControllable(0.1f));

		player.SetExitWaterPhysics();

		// Collectables are reset in modes 5 and 6 and in practice without classic controls.
		if(msm.gameMode == 5 || msm.gameMode == 6){
			ResetCollectables();
		}


		if(msm.gameMode == 3 && !(player.classicControls)){
			ResetCollectables();
		}
	}

	/// <summary>
	/// Timed modes only. Always writes the latest run to time{hole}Pref, then checks it against the
	/// scene-keyed best. On a first finish it sets the scene best, the hole best, scoreMan.bestTime
	/// and the display. A faster run only updates the scene key; for example, a stored 12.5 beaten
	/// by 11.2 makes the scene key 11.2, and the next restart's UpdateGenericBestTime copies it
	/// into the hole key.
	/// </summary>
	public void StoreBestTime(){

		//Update stored level time

		if(scoreMan.currentHole == 1){
			ObscuredPrefs.SetFloat("time1Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 2){
			ObscuredPrefs.SetFloat("time2Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 3){
			ObscuredPrefs.SetFloat("time3Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 4){
			ObscuredPrefs.SetFloat("time4Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 5){
			ObscuredPrefs.SetFloat("time5Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 6){
			ObscuredPrefs.SetFloat("time6Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 7){
			ObscuredPrefs.SetFloat("time7Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 8){
			ObscuredPrefs.SetFloat("time8Pref", timMan.levelTime);

		}else if(scoreMan.currentHole == 9){
			ObscuredPrefs.SetFloat("time9Pref", timMan.levelTime);

		}


		SetActualBestTimePref();


		// Hole 3 gives "bestTime3Pref", a key separate from the scene-keyed one.
		string currentHoleTimePref = "bestTime" + scoreMan.currentHole + "Pref";


		if(!ObscuredPrefs.HasKey(actualBestTimePref)){
			ObscuredPrefs.SetFloat(actualBestTimePref, timMan.levelTime);
			scoreMan.bestTime = timMan.levelTime;

			ObscuredPrefs.SetFloat(currentHoleTimePref, timMan.levelTime);

			UpdateCurrentBest ();

		}else if(timMan.levelTime < ObscuredPrefs.GetFloat(actualBestTimePref)){
			ObscuredPrefs.SetFloat(actualBestTimePref, timMan.levelTime);
		}

	}

	/// <summary>
	/// Times are whole hundredths. The scene name is split on '-' and its first part names the
	/// course, so scene "2-5" in mode 2 gives "bestCourse2TimePref". The comparison reads and
	/// writes the shared key bestCourseTimePref, and the course-specific key is written alongside
	/// it on each new best. The live time turns green for a new best, red when slower and white on
	/// a tie.
	/// </summary>
	public void UpdateCourseBestTime(){


		Scene scene = SceneManager.GetActiveScene(); 
		string courseName = scene.name;
		string[] courseNameSplit = courseName.Split('-');

		if(msm.gameMode == 2){
			actualCourseBestTime	= "bestCourse" + courseNameSplit[0] + "TimePref";
		}else if(msm.gameMode == 6){
			actualCourseBestTime	= "bestBoostSpeedrunCourse" + courseNameSplit[0] + "TimePref";
		}


		string currentBestTimePref = "bestCourseTimePref";


		if(!ObscuredPrefs.HasKey(currentBestTimePref)){
			ObscuredPrefs.SetInt(currentBestTimePref, stc.currentTotalTimeInts);

			ObscuredPrefs.SetInt(actualCourseBestTime, stc.currentTotalTimeInts);

			stc.bestNum.text = timMan.IntHundrethsToString(stc.currentTotalTimeInts);
			stc.bestText.text = "new best!";
			stc.liveScoreText.color = stc.colorGreen;

		}else {

			int actuallyLoadedTime = ObscuredPrefs.GetInt(currentBestTimePref);

			int currentTime = stc.currentTotalTimeInts;

			//if current time beat actual time

			if(currentTime < actuallyLoadedTime){
				//Then new best time!

				ObscuredPrefs.SetInt(currentBestTimePref, stc.currentTotalTimeInts);

				ObscuredPrefs.SetInt(actualCourseBestTime, stc.currentTotalTimeInts);

				stc.bestNum.text = timMan.IntHundrethsToString(stc.currentTotalTimeInts);

				stc.bestText.text = "new best!";
				stc.liveScoreText.color = stc.colorGreen;

			}else if(currentTime > ObscuredPrefs.GetInt(currentBestTimePref)){

				stc.liveScoreText.color = stc.colorRed;

			}else{

				stc.liveScoreText.color = Color.white;

			}
		}
			





	}

	/// <summary>
	/// The level best time key, for modes 2 and 6 only. StoreBestTime and UpdateGenericBestTime
	/// both read it, so a restart before the first finish compares times too.
	/// </summary>
	void SetActualBestTimePref(){
		if(msm.gameMode == 2){
			actualBestTimePref = "bestTime" + msm.thisSceneName + "Pref";
		}else if(msm.gameMode == 6){
			// For example, in mode 6 a thisSceneName of "1-3" gives
			// "bestTimeBoostSpeedrun1-3Pref".
			actualBestTimePref = "bestTimeBoostSpeedrun" + msm.thisSceneName + "Pref";
		}
	}

	/// <summary>
	/// Copies the scene-keyed best into the hole key when it is smaller, and also updates
	/// scoreMan.bestTime and the scoreboard. Nothing changes when the hole key is already as fast
	/// or faster.
	/// </summary>
	void UpdateGenericBestTime(){

		//get current time
		//compare
		//end loser, store winner. 

		SetActualBestTimePref();

		string currentHoleTimePref = "bestTime" + scoreMan.currentHole + "Pref";

		float storedBestTime = ObscuredPrefs.GetFloat(actualBestTimePref);
		float holeBestTime = ObscuredPrefs.GetFloat(currentHoleTimePref);

		if(storedBestTime < holeBestTime)
		{

			ObscuredPrefs.SetFloat(currentHoleTimePref, storedBestTime);

			ObscuredPrefs.SetFloat(actualBestTimePref, storedBestTime);
			scoreMan.bestTime = storedBestTime;
		
			// UpdateCurrentBest puts timMan.levelTime, the time of the attempt being restarted,
			// into the hole's best slot and then recomputes the totals.
			UpdateCurrentBest();

		}
	}

	/// <summary>
	/// Stores the level time as the best for holes 1 to 9 and formats it into that hole's text; any
	/// other hole number only triggers the total recount.
	/// </summary>
	private void UpdateCurrentBest(){

		if(scoreMan.currentHole == 1){
			stc.best1 = timMan.levelTime;
			stc.best1Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 2){
			stc.best2 = timMan.levelTime;
			stc.best2Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 3){
			stc.best3 = timMan.levelTime;
			stc.best3Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 4){
			stc.best4 = timMan.levelTime;
			stc.best4Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 5){
			stc.best5 = timMan.levelTime;
			stc.best5Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 6){
			stc.best6 = timMan.levelTime;
			stc.best6Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 7){
			stc.best7 = timMan.levelTime;
			stc.best7Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 8){
			stc.best8 = timMan.levelTime;
			stc.best8Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}else if(scoreMan.currentHole == 9){
			stc.best9 = timMan.levelTime;
			stc.best9Text.text = timMan.FloatTimeToString(timMan.levelTime);
		}

		stc.AddUpRecordTimes();
	}

	/// <summary>
	/// Colors the current hole's played-time text by comparing timMan.levelTime with
	/// scoreMan.bestTime, then recomputes the summed level times.
	/// </summary>
	public void UpdateCurrentHole(){

		if(scoreMan.currentHole == 1){

			stc.changePlayedColor(stc.time1Text, timMan.levelTime, scoreMan.bestTime);


		}else if(scoreMan.currentHole == 2){

			stc.changePlayedColor(stc.time2Text, timMan.levelTime, scoreMan.bestTime);

		}else if(scoreMan.currentHole == 3){

			stc.changePlayedColor(stc.time3Text, timMan.levelTime, scoreMan.bestTime);

		}else if(scoreMan.currentHole == 4){

			stc.changePlayedColor(stc.time4Text, timMan.levelTime, scoreMan.bestTime);

		}else if(scoreMan.currentHole == 5){

			stc.changePlayedColor(stc.time5Text, timMan.levelTime, scoreMan.bestTime);

		}else if(scoreMan.currentHole == 6){

			stc.changePlayedColor(stc.time6Text, timMan.levelTime, scoreMan.bestTime);

		}else if(scoreMan.currentHole == 7){

			stc.changePlayedColor(stc.time7Text, timMan.levelTime, scoreMan.bestTime);

		}else if(scoreMan.currentHole == 8){

			stc.changePlayedColor(stc.time8Text, timMan.levelTime, scoreMan.bestTime);

		}else if(scoreMan.currentHole == 9){

			stc.changePlayedColor(stc.time9Text, timMan.levelTime, scoreMan.bestTime);

		}

		stc.AddUpLevelTimes();
	}

	/// <summary>
	/// When classicModeOnPref is missing, classic mode counts as on. With classic on the rocket
	/// icon is shown, otherwise the golfer icon.
	/// </summary>
	private void ModeButtonIcon(){

		Image golfRocketIcon = GameObject.Find("modeIcon").GetComponent<Image>();

		bool classicModeOn;

		if(ObscuredPrefs.HasKey("classicModeOnPref")){
			
			classicModeOn = ObscuredPrefs.GetBool("classicModeOnPref");

		}else{

			classicModeOn = true;
		}

		if(classicModeOn){

			golfRocketIcon.sprite = rocketIcon;

		}else{

			golfRocketIcon.sprite = golferIcon;

		}

	}
}
