/*
 * Shows a one-line hint for each of levels 1-1 to 1-9 and, on levels 1-1 and 1-2, a tutorial
 * overlay, but only in game mode 1 or 5 outside practice mode. EnableTip finds the scene, level
 * and score managers and the Text tagged "Tip", then picks the hint from the active scene's name
 * and the mode. ShowTutorial loads an overlay prefab under the first Canvas it finds and renames
 * it, so that later calls and DisableTip can find it by name. DisableTip clears the hint and
 * destroys the overlay kept in tutCon. It relies on EnableTip having set tip first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
public class TipManager : MonoBehaviour {
	public LevelManager lm;
	public MySceneManager msm;
	public ScoreManager sm;
	public Text tip;
	public string scene;
	public GameObject tutCon;
	private Canvas canvas;

	public void EnableTip(){
		msm = FindObjectOfType<MySceneManager> ();
		lm = FindObjectOfType<LevelManager> ();
		sm = FindObjectOfType<ScoreManager> ();
		string sceneName = SceneManager.GetActiveScene ().name;
		tip = GameObject.FindGameObjectWithTag ("Tip").GetComponent<Text>();
		if (msm.gameMode == 1 && lm.practiceMode == false) {
			// Hints appear while the saved best score is above zero, or when no best score is
			// saved yet. A saved value of zero or less hides them.
			if (ObscuredPrefs.GetInt("bestScore1") > 0 || ObscuredPrefs.HasKey("bestScore1") == false) {
				if (sceneName == "1-1") {
					// An x scale of -1 mirrors the overlay. Inverted controls flip the sign, and
					// level 1-2 uses the opposite sign to 1-1. With no saved setting, the controls
					// count as not inverted.
					if(ObscuredPrefs.HasKey("InvertedControlsOn")){
						if(ObscuredPrefs.GetBool("InvertedControlsOn") == true){
							ShowTutorial("classic", -1f);
						} else{
							ShowTutorial("classic", 1f);
						}
					}else{
						ShowTutorial("classic", 1f);
					}
					tip.text = "Touch and drag anywhere.\nRelease to shoot.";
				} else if (sceneName == "1-2") {
					if(ObscuredPrefs.HasKey("InvertedControlsOn")){
						if(ObscuredPrefs.GetBool("InvertedControlsOn") == true){
							ShowTutorial("classic", 1f);
						} else{
							ShowTutorial("classic", -1f);
						}
					}else{
						ShowTutorial("classic", -1f);
					}
					tip.text = "Try to get a low score,\njust like in golf.";
				} else if (sceneName == "1-3") {
					tip.text = "You can shoot any time,\neven while the ball is moving.";
				} else if(sceneName == "1-4"){
					tip.text = "It's ok to exit the top of the screen\nbut not the bottom or sides.";
				} else if(sceneName == "1-5"){
					tip.text = "You can use three restarts per course.\nBuy the game or watch ads for restarts.";
				} else if(sceneName == "1-6"){
					tip.text = "Bouncing off walls can save shots.\nPlus, it's a lot of fun!";
				} else if(sceneName == "1-7"){
					tip.text = "Release when the target line\nis gray to cancel your shot.";
				} else if(sceneName == "1-8"){
					tip.text = "Precision beats power.\nUse a restart if you get stuck.";
				} else if(sceneName == "1-9"){
					tip.text = "OK you take it from here.\nRemember, practice makes perfect!";
				} 
			}
		} else if (msm.gameMode == 5 && lm.practiceMode == false) {
			if (ObscuredPrefs.GetInt("bestBoostScore1") > 0 || ObscuredPrefs.HasKey("bestBoostScore1") == false) {
				if (sceneName == "1-1") {
					ShowTutorial("boost", 1f);
					tip.text = "Tap and hold the left side of the screen\nto boost to the right.";
				} else if (sceneName == "1-2") {
					ShowTutorial("boost", -1f);
					tip.text = "Tap and hold the right side of the screen\nto boost to the left.";
				} else if (sceneName == "1-3") {
					tip.text = "Try to get a low score,\njust like in golf.";
				} else if(sceneName == "1-4"){
					tip.text = "Hold left and right together\nto boost straight up.";
				} else if(sceneName == "1-5"){
					tip.text = "You can use three restarts per course.\nBuy the game or watch ads for restarts.";
				} else if(sceneName == "1-6"){
					tip.text = "You can swap from left to right\nwithout increasing your shot count.";
				} else if(sceneName == "1-7"){
					tip.text = "It's ok to exit the top of the screen\nbut not the bottom or sides.";
				} else if(sceneName == "1-8"){
					tip.text = "Get par or better to unlock the next course.\nuse your restarts if you get a bad score.";
				} else if(sceneName == "1-9"){
					tip.text = "OK you take it from here.\nRemember, practice makes perfect!";
				} 
			}
		} 
	}
	public void DisableTip(){
		tip.text = string.Empty;
		// This looks for the name that ShowTutorial gives the overlay.
		if(GameObject.Find("TutorialController") != null){
			Destroy(tutCon);
		}
	}

	void ShowTutorial(string type, float xScale){
		// The name check keeps at most one overlay in place. A repeat call while one exists leaves
		// tutCon and its scale as they are.
		if(GameObject.Find("TutorialController") == null){
			canvas = FindObjectOfType<Canvas> ();
			if(type == "classic"){
				tutCon = (GameObject)Instantiate (Resources.Load ("Tutorial/TutCon"));
			}else if(type == "boost"){
				tutCon = (GameObject)Instantiate (Resources.Load ("Tutorial/TutConBoost"));
			}
			// Passing false keeps the prefab's local position, rotation and scale, so its layout
			// sits relative to the canvas.
			tutCon.transform.SetParent(canvas.transform, false);		
			tutCon.transform.localScale = new Vector3 (xScale, 1f, 1f);
			// In boost mode, the first object named "finger" is moved to a fixed local position.
			if(msm.gameMode == 5){
				GameObject.Find("finger").transform.localPosition = new Vector3(-29, 0, 0);
			}

			tutCon.name = "TutorialController";
		}
	}
}
