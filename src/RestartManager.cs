/*
 * Keeps one persistent record of the player's restart balance and purchase flags in ObscuredPrefs,
 * and writes that balance into whichever scene's UI is active. Start claims the singleton, sets
 * the default amounts and finds the sound, scene and theme managers. It then calls
 * UpdateRestartCount, which loads the count and fills the labels, before SetCurrentGameAmount caps
 * the in-game figure. UpdateRestartCount chooses a branch from the active scene name: a "0" prefix
 * means a menu scene, and anything else is in-game, with game mode 3 handled separately.
 * RewardPlayer and BuyGame write "restartPref" and then call UpdateRestartCount again to refresh
 * the labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class RestartManager : MonoBehaviour {
    /// <summary>
    /// In-memory copy of "restartPref". Within UpdateRestartCount it is loaded only on the menu
    /// branch when the game is not bought; RewardPlayer and BuyGame change it and persist it.
    /// </summary>
    public int restartCount;
    /// <summary>
    /// Written to "restartPref" the first time the key is missing, and restored by BuyGame; Start
    /// sets it to 10, overriding any inspector value.
    /// </summary>
    public int startingAmount;
    public int rewardAmount;
    /// <summary>
    /// Restart figure shown in-game; SetCurrentGameAmount keeps it no higher than gameMaxAllowed.
    /// </summary>
    public int currentGameAmount;
    public int gameMaxAllowed;
    public int hasBoughtGame;

    private Text restartText;
    private Text totalRestartText;
    private SoundManager sndMan;
    private MySceneManager msm;
    private ThemeManager tm;
    private GradientManager gm;
    private AdvertController ac;
    private CameraColorBright ccb;
    private GameObject pro;

    public bool inGame;

    /// <summary>
    /// Holds the first RestartManager to run Start; other scripts reach it through FindObjectOfType
    /// or this field.
    /// </summary>
    public static RestartManager instance = null;
    // Use this for initialization
    void Start () {
        // Singleton
        if (instance == null){
            instance = this;
        }else if (instance != this) {
            // A second copy from a reloaded scene destroys its own object and stops here.
            Destroy(gameObject);  
            return;
        }
        // Only the first instance reaches this, so it and its counts survive scene loads.
        DontDestroyOnLoad(gameObject);

        startingAmount = 10;
        rewardAmount = 10;
        gameMaxAllowed = 3;
        inGame = false;

        sndMan = FindObjectOfType(typeof(SoundManager)) as SoundManager;
        msm = FindObjectOfType(typeof(MySceneManager)) as MySceneManager;
        tm = FindObjectOfType(typeof(ThemeManager)) as ThemeManager;

        // UpdateRestartCount runs first because on the unbought menu path it loads restartCount,
        // which SetCurrentGameAmount then reads.
        UpdateRestartCount();
        SetCurrentGameAmount();

    }

    /// <summary>
    /// Example with gameMaxAllowed 3: a restartCount of 7 gives 3 and a count of 2 gives 2. Once
    /// "hasBoughtGame" is 1, the result is 3 whatever the count.
    /// </summary>
    public void SetCurrentGameAmount(){
        if (restartCount >= gameMaxAllowed || 
                        ObscuredPrefs.GetInt("hasBoughtGame") == 1){
            currentGameAmount = gameMaxAllowed;
        }else{
            currentGameAmount = restartCount;
        }
    }

    /// <summary>
    /// On first launch the key is missing, so this returns startingAmount (10) and stores it; every
    /// later call returns the stored value.
    /// </summary>
    public int GetRestartCount(){
        int val;
        if (ObscuredPrefs.HasKey("restartPref")){
            val = ObscuredPrefs.GetInt("restartPref");
        }else{
            val = startingAmount;
            ObscuredPrefs.SetInt("restartPref",val);
        }
        return val;
    }

    public void UpdateRestartCount(){
        // A LauncherRestarter in the scene marks the launch scene, which has none of the labels
        // used below.
        if (FindObjectOfType(typeof(LauncherRestarter)) as LauncherRestarter != null){
            // if in launch scene, return
            return;
        }
        Scene scene = SceneManager.GetActiveScene();
        string name = scene.name;
        // Element [0] is the text before the first '-'. A name with no '-' yields the whole name
        // there, so it falls to the in-game branch.
        string[] separatedStrings = name.Split('-');
        // if game scene...
        if (name == "0-juggle"){
            // The juggle scene has a "0" prefix, but it returns here before any menu label is
            // looked up.
            return;
        }
        else if (separatedStrings[0] == "0"){

            // main menu
            if (ObscuredPrefs.GetInt("hasBoughtGame") == 1){
                // Bought players outside the adverts scene lose the RestartButton; in every scene
                // except the console, a ProConsole is added under the first Canvas found.
                // GameObject.Find only finds active objects, so an active RestartButton must exist
                // here.
                if (name != "0-adverts"){
                    // disable RestartButton object (the exclamation button)
                    GameObject.Find("RestartButton").SetActive(false);
                    if (name != "0-console"){
                        // instatiate the ProConsole object
                        pro = (GameObject)Instantiate(Resources.Load("ProConsole"));
                        pro.transform.SetParent((FindObjectOfType(
                             typeof(Canvas)) as Canvas).GetComponent<Transform>(),false);
                        // Instantiate appends "(Clone)" to the name; renaming lets lookups by
                        // "ProConsole" find it.
                        pro.gameObject.name = "ProConsole"; 
                    }
                }else{
                    // disable text and arrow
                    GameObject.Find("RestartText").GetComponent<Text>().text = string.Empty;
                    GameObject.Find("rIcon").GetComponent<Image>().color = new Color(1f,1f,1f,0f);
                }                
            }else{
                // main menu
                restartCount = GetRestartCount();
                restartText = GameObject.Find("RestartText").GetComponent<Text>();
                // The "00" format pads to two digits: 7 shows "07", while 123 still shows "123".
                restartText.text = restartCount.ToString("00");                
            }

        }else{
            // in-game
            if (msm.gameMode != 3){
                // in regular game mode
                restartText = GameObject.Find("RestartText").GetComponent<Text>();
                    // update current game amount
                    restartText.text = currentGameAmount.ToString("00");
                    // update main menu amount
                    if (ObscuredPrefs.GetInt("hasBoughtGame") != 1){
                        // Only unbought players get the total label updated, because bought
                        // players have no running balance to show.
                        totalRestartText = GameObject.Find("TotalRestartText").GetComponent<Text>();
                        totalRestartText.text = restartCount.ToString("00");
                    }

                
            // in Mini-Croquet mode
            }else if (msm.gameMode == 3){
                // Mini-croquet shows no count and swaps the restart button's icon and click area
                // to the right-hand versions found under Canvas.
                restartText = GameObject.Find("RestartText").GetComponent<Text>();
                restartText.text = string.Empty;
                // enable ingamePanel right side restart button
                GameObject.Find("Canvas/IngameRestartButton/rIcon").gameObject.SetActive(false);
                GameObject.Find("Canvas/IngameRestartButton/rIconRight").gameObject.SetActive(true);
                GameObject.Find("Canvas/IngameRestartButton/Clickable").gameObject.SetActive(false);
                GameObject.Find("Canvas/IngameRestartButton/ClickableRight").gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Must be run with StartCoroutine. Timeline: wait 0.2s, shrink BigRestart to zero over 1s,
    /// credit the reward while it is hidden, wait 0.2s, then grow it back over 0.2s after a 0.4s
    /// delay, finishing about 2.0s after the start.
    /// </summary>
    public IEnumerator AnimateReward(){
        GameObject br = GameObject.Find("Canvas/BigRestart");
        yield return new WaitForSeconds(0.2f);
        LeanTween.scaleX(br,0f,1f).setEase(LeanTweenType.easeInCubic);
        LeanTween.scaleY(br,0f,1f).setEase(LeanTweenType.easeInCubic);
        yield return new WaitForSeconds(1f);
        RewardPlayer();
        yield return new WaitForSeconds(0.2f);
        LeanTween.scaleX(br,1f,0.2f).setEase(LeanTweenType.easeInCubic).setDelay(0.4f);
        LeanTween.scaleY(br,1f,0.2f).setEase(LeanTweenType.easeInCubic).setDelay(0.4f);
    }

    /// <summary>
    /// Example: a count of 3 with rewardAmount 10 becomes 13, is saved and redisplayed.
    /// currentGameAmount is not recalculated here.
    /// </summary>
    public void RewardPlayer(){
        restartCount += rewardAmount;
        ObscuredPrefs.SetInt("restartPref", restartCount);
        UpdateRestartCount();
    }

    // Buy Game and Go Pro
    public void BuyGame(bool goPro){
        // Buy game
        ObscuredPrefs.SetInt("hasBoughtGame", 1);

        // get current scene
        Scene scene = SceneManager.GetActiveScene();
        string name = scene.name;
        
        // if buying with RestartButton on OptionsMenu
        // then turn off RestartButton object and instantiate ProConsole object...
        // Remove restarts on ads scene
        // otherwise if in ad screen...
        // NOTE: this is handled now in UpdateRestartCount().

        restartCount = startingAmount; // 10
        // The balance resets to startingAmount whatever it was. Because "hasBoughtGame" is already
        // 1, UpdateRestartCount then takes the bought branch and hides the RestartButton.
        ObscuredPrefs.SetInt("restartPref", restartCount);
        UpdateRestartCount(); // update restarts in MS

        // refresh ThemeManager maxThemes
        tm.maxThemes = tm.GetMaxThemes();

        // change AdMsg to buy message
        if (name == "0-adverts"){
            Text adm = GameObject.Find("AdMsg").GetComponent<Text>();
            adm.text = "You bought the game!";
        }

        // Go Pro
        if (goPro){
            // When goPro is true in the adverts scene, the pro message below replaces the purchase
            // message set just above.
            ObscuredPrefs.SetInt("hasGonePro", 1);
            // change AdMsg to pro message
            if (name == "0-adverts"){
                Text adm = GameObject.Find("AdMsg").GetComponent<Text>();
                adm.text = "You are a pro not golfer!";
            }
        }

        sndMan.PlayGreen();

        // stop LeanTweens
        ac = FindObjectOfType(typeof(AdvertController)) as AdvertController;
        // Requires an AdvertController in the scene; both of its button tweens are stopped once
        // the purchase is made.
        LeanTween.cancel(ac.buyGameAndProBtn);
        LeanTween.cancel(ac.goProBtn);
    }

    // Only used in debug mode...
    public void UnBuyGame(){
        // Unbuy game
        ObscuredPrefs.SetInt("hasBoughtGame", 0);
        // Every check in this class compares "hasBoughtGame" with 1, so writing 0 and deleting the
        // key both read as not bought.
        ObscuredPrefs.DeleteKey("hasBoughtGame");

        // set maxThemes
        tm.maxThemes = tm.GetMaxThemes();

        // The current selections reset to 1, and the values written below are the stored copies,
        // so the theme choices match on the next load too.
        tm.currentTheme = 1;
        tm.currentPatternNum = 1;
        tm.currentBallNum = 1;
        tm.currentTrailNum = 1;
        tm.currentSplashNum = 1;

        ObscuredPrefs.SetInt("themePref",tm.currentTheme);
        ObscuredPrefs.SetInt("patternPref",tm.currentPatternNum);
        ObscuredPrefs.SetInt("ballPref",tm.currentBallNum);
        ObscuredPrefs.SetInt("trailPref",tm.currentTrailNum);
        ObscuredPrefs.SetInt("splashPref",tm.currentSplashNum);
    }

    // Used in debug mode (GoProController)
    public void GoPro(){
        ObscuredPrefs.SetInt("hasGonePro", 1);

        // change AdMsg to pro message
        Scene scene = SceneManager.GetActiveScene();
        string name = scene.name;
        if (name == "0-adverts"){
            Text adm = GameObject.Find("AdMsg").GetComponent<Text>();
            adm.text = "You are a pro not golfer!";
        }
        sndMan.PlayGreen();

        // stop LeanTweens
        ac = FindObjectOfType(typeof(AdvertController)) as AdvertController;
        LeanTween.cancel(ac.buyGameAndProBtn);
        LeanTween.cancel(ac.goProBtn);
    }

    // Used in debug mode (GoProController)
    public void UnGoPro(){
        ObscuredPrefs.SetInt("hasGonePro", 0);
        ObscuredPrefs.DeleteKey("hasGonePro");

        // These managers are looked up when the method is called, not in Start, so the current
        // scene must contain both.
        gm = FindObjectOfType(typeof(GradientManager)) as GradientManager;
        ccb = FindObjectOfType(typeof(CameraColorBright)) as CameraColorBright;

        gm.naturalColors = false;
        gm.nightMode = false;
        gm.oledSky = false;
        gm.oledGrad = false;
        ccb.showFPS = false;
        gm.batterySaver = false;
        gm.altTexture = false;
        tm.randomFX = false;

        // "PracticeModeOn" is deleted even though no field in this class mirrors it.
        ObscuredPrefs.DeleteKey("PracticeModeOn");
        ObscuredPrefs.DeleteKey("naturalColorsOn");
        ObscuredPrefs.DeleteKey("nightModeOn");
        ObscuredPrefs.DeleteKey("oledSkyOn");
        ObscuredPrefs.DeleteKey("oledGradOn");
        ObscuredPrefs.DeleteKey("showFPS");
        ObscuredPrefs.DeleteKey("batterySaver");
        ObscuredPrefs.DeleteKey("altGradOn");
        ObscuredPrefs.DeleteKey("randomFX"); 
    }


}
