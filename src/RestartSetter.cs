using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

// This script creates the RestartButton in the main menu
// and tells RestartManager whether a game is in progress.
public class RestartSetter : MonoBehaviour {

    /// <summary>
    /// Instantiates the main menu RestartButton and sets RestartManager.inGame per scene.
    /// </summary>
    private RestartManager rm;
    private MySceneManager msm;
    private GameObject rB;
    private Canvas canvas;
    private GameObject adv;

	// Use this for initialization
	void Start () {
        rm = FindObjectOfType(typeof(RestartManager)) as RestartManager;
        msm = FindObjectOfType(typeof(MySceneManager)) as MySceneManager;
        canvas = FindObjectOfType(typeof(Canvas)) as Canvas;

        // if scene is main menu
        CheckIfInGame();
	}

    public void CheckIfInGame(){
        Scene scene = SceneManager.GetActiveScene();
        string name = scene.name;
        string[] separatedStrings = name.Split('-');
        if (name != "0-courses"){
            msm.GetSceneName();
        }
        // Same "0-" prefix rule as RestartManager; the button must exist before UpdateRestartCount
        // looks it up by name.
        if (separatedStrings[0] == "0"){
            if ((name != "0-adverts") && (name != "0-juggle")){
                // instatiate reset rewards button object
                rB = (GameObject)Instantiate(Resources.Load(
                        "MainMenuButtons/RestartButton"));
                rB.transform.SetParent(canvas.transform,false);
                rB.gameObject.name = "RestartButton";
            }
            rm.inGame = false;
            // Recomputes the per-game allowance from the current stock before the menu refreshes.
            rm.SetCurrentGameAmount();
            rm.UpdateRestartCount();

        // if in-game
        }else{
            rm.inGame = true;
            rm.UpdateRestartCount();
        }

    }
}
