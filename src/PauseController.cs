/*
 * Builds and drives a pause menu on the scene's UI canvas. Start reads the quick-reset preference,
 * finds the scene managers and, outside dev mode, calls MakeMenu, which creates the menu buttons
 * 250 units left of this object's position, in rows 140 units apart. PauseMenu is a toggle: the
 * first call stops time, enables the camera blur and tweens each button 250 units right into
 * place. The next call runs Unpause, which restores time, destroys those buttons and calls
 * MakeMenu again so fresh hidden copies wait for the next pause. In game mode 3 the replay,
 * course-select and scoreboard buttons are replaced by bumper and chill buttons, whose toggles
 * save their state with ObscuredPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using CodeStage.AntiCheat.ObscuredTypes;

public class PauseController : MonoBehaviour
{
    SoundManager sndMan;
    GameTimeManager gtm;
    FreePlayManager fpMan;
    BumperMaker bmkr;
    ScoreManager scoreMan;
    ResultController resCon;
    PlayerController player;
    MenuController menCon;
    bool quickResetsOn;
    /// <summary>
    /// Used only when quick resets are on: that replay button is made once, is never slid or
    /// destroyed, and this flag stops MakeMenu from making it again.
    /// </summary>
    bool replayBtnMade = false;
    LevelManager lm;
    ScoreboardManager scm;
    MySceneManager msm;    

    /// <summary>
    /// Public so other components can read the pause state; set false in Start and flipped by
    /// PauseMenu and Unpause.
    /// </summary>
    public ObscuredBool isPaused;
    /// <summary>
    /// References to the instances MakeMenu creates from the ReplayButton, CourseSelect,
    /// ScoreboardButton, HomeButton, BumperButton and ChillButton resources; they are replaced each
    /// time the menu is rebuilt.
    /// </summary>
    GameObject rp, cs, sb, hb, bb, cb, mb, nb;

    Canvas canvas;
    Camera cam;
    BlurOptimized blur;

    GameObject pBtn;
    Image pIcon, reIcon;
    Sprite muteIcon, unmuteIcon;

    // Use this for initialization
    void Start()
    {
        // With no stored preference, quick resets default to off.
        if (ObscuredPrefs.HasKey("quickResetsOn")){
            quickResetsOn = ObscuredPrefs.GetBool("quickResetsOn");
        }
        else{
            quickResetsOn = false;
        }

        sndMan = FindObjectOfType<SoundManager>();
        lm = FindObjectOfType<LevelManager>();
        msm = FindObjectOfType<MySceneManager>();
        gtm = FindObjectOfType<GameTimeManager>();

        player = FindObjectOfType<PlayerController>();
        cam = FindObjectOfType<Camera>();
        // This blur component is switched on while paused and off again on unpause.
        blur = cam.GetComponent<BlurOptimized>();

        // In dev mode the pause button, its icon and the canvas are never looked up, and no menu
        // is built.
        if (!player.devMode){      
            pBtn = GameObject.Find("Canvas/PauseButton");

            RectTransform rt = pBtn.GetComponent<RectTransform>();
            rt.sizeDelta = new Vector2(120, 120);

            pIcon = GameObject.Find("Canvas/PauseButton/pIcon").GetComponent<Image>();
            // An alpha below 1 shows the icon dimmed while the game runs; PauseMenu sets it fully
            // opaque.
            pIcon.color = new Color(1f, 1f, 1f, 0.5882353f);

            canvas = FindObjectOfType<Canvas>();
        }

        isPaused = false;
        muteIcon = Resources.Load<Sprite>("mute_icon");
        unmuteIcon = Resources.Load<Sprite>("unmute_icon");

        // The starting game speed depends on the mode, and Unpause restores the same speed for
        // that mode.
        if (msm.gameMode != 3){
            gtm.EnableNormalSpeed();
        }
        else if (msm.gameMode == 3){
            // These two are only found in mode 3; the bumper and chill methods depend on them.
            fpMan = FindObjectOfType<FreePlayManager>();
            bmkr = FindObjectOfType<BumperMaker>();
            gtm.EnablePracticeSpeed();
        }

        if (!player.devMode){   
            MakeMenu();

            if (msm.gameMode == 3){
                scoreMan = FindObjectOfType<ScoreManager>();
                resCon = FindObjectOfType<ResultController>();

                // Must run after MakeMenu, because bb and cb only exist once it has created them.
                BumperButtonColor();
                ChillButtonColor();
            }
            scm = FindObjectOfType<ScoreboardManager>();
        }          
    }

    public void PauseMenu(){
        if (!isPaused){
            // When the level is complete the scoreboard button is removed instead of being slid
            // in.
            if (lm.levelComplete){
                Destroy(sb);
            }

            //pause button anim
            LeanTween.cancel(pBtn);
            LeanTween.scaleX(pBtn, 1f, 0f);
            LeanTween.scaleY(pBtn, 1f, 0f);
            LeanTween
                .scaleX(pBtn, 1.2f, 0.1f)
                .setEase(LeanTweenType.easeSpring)
                .setLoopPingPong(1).setIgnoreTimeScale(true);
            LeanTween
                .scaleY(pBtn, 1.2f, 0.1f)
                .setEase(LeanTweenType.easeSpring)
                .setLoopPingPong(1).setIgnoreTimeScale(true);

            pIcon.color = new Color(1f, 1f, 1f, 1f);

            sndMan.PlayClick();
            isPaused = true;

            //unless scoreboard up, disable time and apply blur effect
            if (!lm.sbShowing){               
                blur.enabled = true;               
                gtm.StopTime();
            }

            //slide buttons to the right
            if (!quickResetsOn && msm.gameMode != 3){
                LeanTween
                .move(rp, 
                    new Vector3(rp.transform.position.x + 250f, 
                    rp.transform.position.y, 
                    rp.transform.position.z), 0.3f)
                    .setEase(LeanTweenType.easeOutBack).setIgnoreTimeScale(true);
            }

            if (msm.gameMode != 3){
                // Looked up by its clone path each time, since the replay button may have been
                // recreated since the last lookup.
                reIcon = GameObject.Find("Canvas/ReplayButton(Clone)/ReplayIcon").GetComponent<Image>();
                reIcon.color = new Color(1f, 1f, 1f, 1f);
            }

            // Durations rising from 0.3 s to 0.6 s by row make the buttons arrive one after
            // another, and ignoring time scale lets them move while time is stopped.
            LeanTween
            .move(hb, 
                new Vector3(hb.transform.position.x + 250f,
                hb.transform.position.y, 
                hb.transform.position.z), 0.5f)
                .setEase(LeanTweenType.easeOutBack).setIgnoreTimeScale(true);

            if (msm.gameMode != 3){
                LeanTween
                .move(cs, 
                    new Vector3(cs.transform.position.x + 250f, 
                    cs.transform.position.y, 
                    cs.transform.position.z), 0.4f)
                    .setEase(LeanTweenType.easeOutBack).setIgnoreTimeScale(true);

                LeanTween
                    .move(sb, 
                        new Vector3(sb.transform.position.x + 250f,
                        sb.transform.position.y, 
                        sb.transform.position.z), 0.6f)
                        .setEase(LeanTweenType.easeOutBack).setIgnoreTimeScale(true);
            }
            else if (msm.gameMode == 3){                
                LeanTween
                .move(bb, 
                    new Vector3(bb.transform.position.x + 250f, 
                    bb.transform.position.y, 
                    bb.transform.position.z), 0.3f)
                    .setEase(LeanTweenType.easeOutBack).setIgnoreTimeScale(true);

                LeanTween
                    .move(cb, 
                        new Vector3(cb.transform.position.x + 250f, 
                        cb.transform.position.y, 
                        cb.transform.position.z), 0.4f)
                        .setEase(LeanTweenType.easeOutBack).setIgnoreTimeScale(true);
            }
        }
        else{
            sndMan.PlayClick();

            //pause button anim
            LeanTween.cancel(pBtn);
            LeanTween.scaleX(pBtn, 1f, 0f);
            LeanTween.scaleY(pBtn, 1f, 0f);
            LeanTween
                .scaleX(pBtn, 1.2f, 0.1f)
                .setEase(LeanTweenType.easeSpring)
                .setLoopPingPong(1).setIgnoreTimeScale(true);
            LeanTween
                .scaleY(pBtn, 1.2f, 0.1f)
                .setEase(LeanTweenType.easeSpring)
                .setLoopPingPong(1).setIgnoreTimeScale(true);            

            Unpause();
        }
    }

    public void Unpause(){        
        // The scoreboard is hidden on unpause except when the level is complete or in mode 3.
        if (!lm.levelComplete && msm.gameMode != 3){
            scm.HideScoreboard();
        }

        //unless scoreboard up, restore game time and get rid of blur
        if (!lm.sbShowing) {
            blur.enabled = false;
            if (msm.gameMode != 3)
                gtm.EnableNormalSpeed();
            else if (msm.gameMode == 3)
                gtm.EnablePracticeSpeed();
        }

        pIcon.color = new Color(1f, 1f, 1f, 0.5882353f);

        if (msm.gameMode != 3){
            reIcon = GameObject.Find("Canvas/ReplayButton(Clone)/ReplayIcon").GetComponent<Image>();
            reIcon.color = new Color(1f, 1f, 1f, 0.5882353f);
        }

        // The slid buttons are destroyed rather than moved back; MakeMenu below recreates them at
        // their hidden starting positions. The quick-reset replay button stays, and replayBtnMade
        // keeps MakeMenu from duplicating it.
        if (!quickResetsOn && msm.gameMode != 3){
            Destroy(rp);
        }

        if (msm.gameMode != 3){
            Destroy(cs);
            Destroy(sb);
        }
        else if (msm.gameMode == 3){        
            Destroy(bb);
            Destroy(cb);
        }

        Destroy(hb);
        isPaused = false;
        MakeMenu();

        // The new bumper and chill buttons start in their prefab colours, so the current on/off
        // state is applied again.
        if (msm.gameMode == 3){
            BumperButtonColor();
            ChillButtonColor();
        }
    }

    /// <summary>
    /// Full white shows bumpers on; an alpha below 1 shows them off.
    /// </summary>
    void BumperButtonColor(){
        Image bIcon = bb.GetComponent<Image>();
        if (fpMan.bumpersOn){            
            bIcon.color = Color.white;
        }
        else{            
            bIcon.color = new Color(1f, 1f, 1f, 0.5882353f);
        }
    }

    void ChillButtonColor(){
        Image cIcon = cb.GetComponent<Image>();
        if (fpMan.chillOn){            
            cIcon.color = Color.white;
        }
        else{
            cIcon.color = new Color(1f, 1f, 1f, 0.5882353f);
        }
    }

    /// <summary>
    /// Finds the object named mIcon and shows the mute or unmute sprite loaded in Start to match
    /// the sound manager's state.
    /// </summary>
    void SetMuteIcon(){
        Image mIcon = GameObject.Find("mIcon").GetComponent<Image>();
        if (sndMan.isMuted){            
            mIcon.sprite = muteIcon;
        }
        else{            
            mIcon.sprite = unmuteIcon;
        }
    }   

    /// <summary>
    /// Flips bumpersOn, switches the bumpers on or off through bmkr, restyles the button and its
    /// bText label, then saves the new state under bumpersOnPref.
    /// </summary>
    public void ToggleBumpers(){
        Image bIcon = bb.GetComponent<Image>();
        Text text = GameObject.Find("bText").GetComponent<Text>();      
        if (fpMan.bumpersOn){            
            bmkr.DisableBumpers();
            fpMan.bumpersOn = false;
            bIcon.color = new Color(1f, 1f, 1f, 0.5882353f);
            text.text = "walls off";
            text.color = new Color(1f, 1f, 1f, 0.5882353f);
        }
        else{                    
            bmkr.EnableBumpers();
            fpMan.bumpersOn = true;
            bIcon.color = Color.white;
            text.text = "walls on";
            text.color = Color.white;
        }
        ObscuredPrefs.SetBool("bumpersOnPref", fpMan.bumpersOn);
    }

    /// <summary>
    /// Turning chill off resets the shots label to 0 and the par label to the current par score,
    /// for whichever of the classic or boost labels is in use, then restarts the scene. Turning it
    /// on hides the result object and blanks every shot, par and perfects label. Either way the new
    /// state is saved under chillOnPref.
    /// </summary>
    public void ToggleChill(){
        Image cIcon = cb.GetComponent<Image>();
        Text text = GameObject.Find("cText").GetComponent<Text>();

        if (fpMan.chillOn){            
            fpMan.chillOn = false;            
            cIcon.color = new Color(1f, 1f, 1f, 0.5882353f);

            text.text = "chill off";
            text.color = new Color(1f, 1f, 1f, 0.5882353f);

            if(fpMan.classicModeOn){
                GameObject.Find("Canvas/ShotsUI").GetComponent<Text>().text = "0";
                GameObject.Find("Canvas/ParUI").GetComponent<Text>().text = scoreMan.parScore.ToString();
            }
            else{
                GameObject.Find("Canvas/BoostShotsUI").GetComponent<Text>().text = "0";
                GameObject.Find("Canvas/BoostParUI").GetComponent<Text>().text = scoreMan.parScore.ToString();   
            }
            lm.RestartScene(); 
        }
        else{            
            resCon.disableObject();
            GameObject.Find("Canvas/ShotsUI").GetComponent<Text>().text = string.Empty;
            GameObject.Find("Canvas/BoostShotsUI").GetComponent<Text>().text = string.Empty;
            GameObject.Find("Canvas/ParUI").GetComponent<Text>().text = string.Empty;
            GameObject.Find("Canvas/BoostParUI").GetComponent<Text>().text = string.Empty;
            GameObject.Find("Canvas/PerfectsUI").GetComponent<Text>().text = string.Empty;
            GameObject.Find("Canvas/PerfectsRecordUI").GetComponent<Text>().text = string.Empty;

            fpMan.chillOn = true;            
            cIcon.color = Color.white;

            text.text = "chill on";
            text.color = Color.white;
        }
        ObscuredPrefs.SetBool("chillOnPref", fpMan.chillOn);
    }

    void MakeMenu(){

        // Rows are spaced by yOffset below this object: row n sits at y − n·140. For example, with
        // this object at (400, 800) the home button in row 3 is made at (150, 380) and PauseMenu
        // slides it to (400, 380).
        int yOffset = 140;

        if (msm.gameMode != 3){
            // With quick resets off, the replay button starts hidden like the others; otherwise it
            // is made once, already in place and dimmed.
            if (!quickResetsOn){
                rp =
                    Instantiate((GameObject)Resources.Load("ReplayButton")) as GameObject;
                // Parenting keeps the local transform (worldPositionStays false), and the world
                // position and rotation are then set from this object.
                rp.transform.SetParent(canvas.transform, false);
                rp.transform.position =
                    new Vector3(transform.position.x - 250f,
                        transform.position.y - (1 * yOffset), transform.position.z);
                rp.transform.rotation = transform.rotation;
            }
            else if (!replayBtnMade){
                rp =
                    Instantiate((GameObject)Resources.Load("ReplayButton")) as GameObject;
                rp.transform.SetParent(canvas.transform, false);
                rp.transform.position =
                    new Vector3(transform.position.x,
                        transform.position.y - (1 * yOffset), transform.position.z);
                rp.transform.rotation = transform.rotation;

                reIcon = GameObject.Find("Canvas/ReplayButton(Clone)/ReplayIcon").GetComponent<Image>();
                reIcon.color = new Color(1f, 1f, 1f, 0.5882353f);

                replayBtnMade = true;
            }

            cs =
                Instantiate((GameObject)Resources.Load("CourseSelect")) as GameObject;
            cs.transform.SetParent(canvas.transform, false);
            cs.transform.position =
                new Vector3(transform.position.x - 250f,
                    transform.position.y - (2 * yOffset), transform.position.z);
            cs.transform.rotation = transform.rotation;
        }
        else if (msm.gameMode == 3){
            // Bumper and chill buttons start 245.8 to the left, so after the 250 slide they end
            // 4.2 units right of the other rows.
            bb = 
                Instantiate((GameObject)Resources.Load("BumperButton")) as GameObject;
            bb.transform.SetParent(canvas.transform, false);
            bb.transform.position = new Vector3(transform.position.x - 245.8f,
                    transform.position.y - (1 * yOffset), transform.position.z);
            bb.transform.rotation = transform.rotation;

            cb =
                Instantiate((GameObject)Resources.Load("ChillButton")) as GameObject;
            cb.transform.SetParent(canvas.transform, false);
            cb.transform.position =
                new Vector3(transform.position.x - 245.8f,
                    transform.position.y - (2 * yOffset), 
                    transform.position.z);
            cb.transform.rotation = transform.rotation;
        }

        //make menu buttons
        hb =
            Instantiate((GameObject)Resources.Load("HomeButton")) as GameObject;
        hb.transform.SetParent(canvas.transform, false);
        hb.transform.position =
            new Vector3(transform.position.x - 250f, transform.position.y - (3 * yOffset), transform.position.z);
        hb.transform.rotation = transform.rotation;

        // The scoreboard button goes in row 4 and only exists outside mode 3.
        if (msm.gameMode != 3){
            sb =
                Instantiate((GameObject)Resources.Load("ScoreboardButton")) as GameObject;
            sb.transform.SetParent(canvas.transform, false);
            sb.transform.position =
                new Vector3(transform.position.x - 250f,
                    transform.position.y - (4 * yOffset), transform.position.z);
            sb.transform.rotation = transform.rotation;
        }
    }
}
