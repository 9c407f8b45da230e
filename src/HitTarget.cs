/*
 * Ends a hole when the player reaches the target. Start gathers the scene's managers and the
 * scoreboard objects for msm.gameMode, spawns the target particle at this object's position and
 * decides whether the slow-motion bubble stays. OnCollisionEnter2D either finishes the level or
 * plays a bounce ping. To finish, it sets lm.levelComplete and starts EndSequence, or
 * EndSequenceZen in mode 3. The end sequences play effects, save scores, records and play counts
 * to ObscuredPrefs and wait. They then blur the view and animate the scoreboard or buttons in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using CodeStage.AntiCheat.ObscuredTypes;

public class HitTarget : MonoBehaviour {

    private SoundManager sndMan;
    private ScoreManager scoreMan;
    private TimeManager timMan;
    private LevelManager lm;
    private MySceneManager msm;
    private FreePlayManager fpMan;
    private GameGUIController scoreboard;
    private PracticeGUIController pracBtns;
    private ScoreboardController sc;
    private ScoreboardTimedController stc;
    private GameTimeManager gtm;
    private PlayerController player;
    private ScoreManager sm;
    private GameObject tarPar;
    private ParticleSystem targetParticle;
    private ParticleSystem.EmissionModule tarParPsEm;

    private ResultController result;
    private GameObject[] gui;
    private Camera cam;
    private BlurOptimized blur;
    private PerlinShake ps;
    private GameObject liveScore;
    private GameObject nextB;
    private GameObject coursesB;
    private GameObject restartB;

    /// <summary>
    /// Set when a bounce ping plays and cleared by PingCooldown 0.3 seconds later, so repeated
    /// contacts inside that window stay silent.
    /// </summary>
    public bool pingPlayed = false;

    private string playsPref;

    /// <summary>
    /// Threshold for keeping the slow-motion bubble, chosen in Start from the current hole.
    /// </summary>
    private float minSlowMo;

    /// <summary>
    /// Read once in Start; when true, screen shake, blur and the slow-motion bubble are all
    /// skipped.
    /// </summary>
    private bool batterySaver;

    private ThemeManager tm;

// Use this for initialization
    void Start () {

        // A missing key leaves battery saver off.
        if (ObscuredPrefs.HasKey("batterySaver"))
        {
            batterySaver = ObscuredPrefs.GetBool("batterySaver");
        }
        else
        {
            batterySaver = false;
        }

        msm = FindObjectOfType<MySceneManager>();
        sndMan = FindObjectOfType<SoundManager>();
        scoreMan = FindObjectOfType<ScoreManager>();
        lm = FindObjectOfType<LevelManager>();
        scoreboard = FindObjectOfType<GameGUIController>();
        pracBtns = FindObjectOfType<PracticeGUIController>();
        gtm = FindObjectOfType<GameTimeManager>();
        player = FindObjectOfType<PlayerController>();
        sm = FindObjectOfType<ScoreManager>();
        tm = FindObjectOfType<ThemeManager>();

        // Modes 1 and 5 wire up ScoreboardController, modes 2 and 6 use ScoreboardTimedController
        // plus TimeManager, and mode 3 uses FreePlayManager. liveScore, nextB, coursesB and
        // restartB are assigned only in the first two branches, and EndSequence animates them.
        if (msm.gameMode == 1 || msm.gameMode == 5)
        {
            sc = FindObjectOfType<ScoreboardController>();
            liveScore = sc.liveScoreText.gameObject;
            nextB = sc.nextB;
            coursesB = sc.coursesB;
            restartB = sc.restartB;
        }
        else if(msm.gameMode == 2 || msm.gameMode == 6)
        {
            stc = FindObjectOfType<ScoreboardTimedController>();
            timMan = FindObjectOfType<TimeManager>();
            liveScore = stc.liveScoreText.gameObject;
            nextB = stc.nextB;
            coursesB = stc.coursesB;
            restartB = stc.restartB;
        }
        else if (msm.gameMode == 3)
        {
            fpMan = FindObjectOfType<FreePlayManager>();
            // In mode 3 the practice buttons start at y -2200; EndSequenceZen later slides them to
            // y -300.
            pracBtns.GetComponent<RectTransform>().localPosition = new Vector2(0, -2200);
        }

        cam = FindObjectOfType<Camera>();
        ps = cam.GetComponent<PerlinShake>();
        blur = cam.GetComponent<BlurOptimized>();
        // Blur stays off until an end sequence turns it on.
        blur.enabled = false;
        // The particle is spawned once at the target's position and played again on each finish.
        tarPar = (GameObject)Instantiate(Resources.Load("Particles/TargetParticle"));
        tarPar.transform.position = transform.position;
        tarPar.name = "Target Particle";
        targetParticle = tarPar.GetComponent<ParticleSystem>();
        tarParPsEm = targetParticle.emission;
        tarParPsEm.enabled = true;

        // ResultUI is looked up only when a Canvas exists; both end sequences call into result.
        if (FindObjectOfType<Canvas>() != null)
        {
            result = GameObject.Find("Canvas/ResultUI").GetComponent<ResultController>();
        }

        if (!batterySaver) //*********** SLOW MOMENT
        {



            // Hole 9 gets a higher threshold, so the bubble is kept more often there.
            if (scoreMan.currentHole != 9)
            {
                minSlowMo = 0.05f;
            }
            else
            {
                minSlowMo = 0.15f;
            }

            // In modes 1 and 5 the bubble stays only when the roll is at or below the threshold. A
            // roll of 0.1 keeps it on hole 9 (0.1 <= 0.15) but hides it on other holes (0.1 >
            // 0.05). Every other mode always hides it.
            float floatRand = Random.Range(0, 1f);

            if (((msm.gameMode == 1 || msm.gameMode == 5) && floatRand > minSlowMo) || (msm.gameMode != 1 && msm.gameMode != 5))
            {
                GameObject.FindWithTag("SlowMoBubble").SetActive(false);
            }
            else
            {
            }
        } //***************** END IF BATTERY SAVER IS OFF
        else
        {
            GameObject.FindWithTag("SlowMoBubble").SetActive(false);
        }
        
    }



    void OnCollisionEnter2D (Collision2D col)
    {

        // Once levelComplete is set, later player contacts are ignored, so only the first
        // finishing contact counts.
        if (col.gameObject.CompareTag("Player") && !lm.levelComplete)
        {

            // A currentSpeed of 3 is reset to normal on any player contact, finishing or not.
            if (gtm.currentSpeed == 3)
            {
                gtm.EnableNormalSpeed();
            }


            // With classic controls the hole finishes on contact. Otherwise it finishes only once
            // player.collected equals the number of entries in lm.collectables, and anything less
            // counts as a bounce.
            if ((!player.classicControls && player.collected == lm.collectables.Count) || (player.classicControls))
            {
                lm.levelComplete = true;

                if (!batterySaver)
                {
                    // Classic controls need twice the impact speed (above 14 rather than 7) before
                    // the camera shakes.
                    if ((player.classicControls && col.relativeVelocity.magnitude > 14) || (!player.classicControls && col.relativeVelocity.magnitude > 7))
                    {
                        ps.PlayShake();
                    }
                }

                

                

                if (msm.gameMode != 3)
                {
                    // Normal speed is restored before this sequence; mode 3 keeps its speed, which
                    // EndSequenceZen reads to choose its delay.
                    gtm.EnableNormalSpeed();
                StartCoroutine(EndSequence());

                }
                else if (msm.gameMode == 3)
                {
                    StartCoroutine(EndSequenceZen());
                }



            }
            else
            {

                // A bounce before the hole can finish gives feedback only: a shake above impact
                // speed 7 and a ping.
                if (!batterySaver)
                {
                    if (col.relativeVelocity.magnitude > 7)
                    {
                        ps.PlayShake();
                    }
                }

                

                if (!pingPlayed)
                {
                    pingPlayed = true;

                    if (!player.inWater)
                    {
                        sndMan.PlayPing(1);
                    }
                    else
                    {
                        sndMan.PlayPingWater(1);
                    }

                    
                StartCoroutine(PingCooldown());
                }
            }

        }

    }

    /// <summary>
    /// Waits 0.3 seconds of scaled time, then lets the bounce ping play again.
    /// </summary>
    IEnumerator PingCooldown()
    {
        yield return new WaitForSeconds(0.3f);
        pingPlayed = false;
    }

    /// <summary>
    /// Mode 3 finish: plays the particle and ping. When classic mode is on and chill mode is off,
    /// it also tracks perfect holes. It then waits according to the game speed and shows the par
    /// sound, blur and practice buttons.
    /// </summary>
    IEnumerator EndSequenceZen()
    {
        // With tm.randomFX the particle gets a fresh colour from RandomColor on each finish.
        if (tm.randomFX)
        {
            targetParticle.startColor = RandomColor();

        }
        targetParticle.Play();

        if (!fpMan.chillOn)
        {
            result.enableObject();
        }

        

        if (!player.inWater)
        {
            sndMan.PlayPing(1);
        }
        else
        {
            sndMan.PlayPingWater(1);
        }

        if (!fpMan.chillOn)
        {
            if (fpMan.classicModeOn)
            {
                // A score of 1 counts as a perfect and extends the run, while any other score
                // resets perfectCount to 0. For example, with a record of 4 the count goes from 4
                // to 5, and since 5 > 4 the record rises to 5 and is saved under
                // perfectRecordPref.
                if (scoreMan.score == 1)
                {
                    fpMan.perfectCount++;
                    scoreMan.perfectsText.text = fpMan.perfectCount.ToString();

                    // Both axes pulse to 1.3 and back; ignoring time scale keeps the pulse at full
                    // speed while time is slowed.
                    LeanTween.scaleX(scoreMan.perfectsText.gameObject, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
                    LeanTween.scaleY(scoreMan.perfectsText.gameObject, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);

                    scoreMan.perfectsRecordText.text = fpMan.perfectRecord.ToString();

                    if (fpMan.perfectCount > fpMan.perfectRecord)
                    {
                        fpMan.perfectRecord++;
                        scoreMan.perfectsRecordText.text = fpMan.perfectRecord.ToString();
                        ObscuredPrefs.SetInt("perfectRecordPref", fpMan.perfectRecord);

                        LeanTween.scaleX(scoreMan.perfectsRecordText.gameObject, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
                        LeanTween.scaleY(scoreMan.perfectsRecordText.gameObject, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
                    }


                }
                else
                {
                    fpMan.perfectCount = 0;
                }
            }
        }

        // Speed 1 waits 0.4 seconds and speed 2 waits 0.8; any other speed continues at once.
        if (gtm.currentSpeed == 1)
        {
            yield return new WaitForSeconds(0.4f);
        }
        else if (gtm.currentSpeed == 2)
        {
            yield return new WaitForSeconds(0.8f);
        }

        // Checked after the wait, so the results only appear if levelComplete is still set at that
        // point.
        if (lm.levelComplete)
        {


            // Under par plays the green sound, over par the red sound and exactly par the white
            // sound.
            if (scoreMan.score < scoreMan.parScore)
            {
                sndMan.PlayGreen();
            }
            else if (scoreMan.score > scoreMan.parScore)
            {
                sndMan.PlayRed();
            }
            else
            {
                sndMan.PlayWhite();
            }


            

            if (!batterySaver)
            {
                blur.enabled = true;
            }
            

            
            

            LeanTween.move(pracBtns.gameObject.GetComponent<RectTransform>(), new Vector3(0, -300, 0), 0.6f).setEase(LeanTweenType.easeOutQuint).setIgnoreTimeScale(true);

            
            
            
            lm.sbShowing = true;
        }
    }

    /// <summary>
    /// Finish for modes other than 3. It starts with the particle, the result popup and the ping,
    /// then does score and time bookkeeping. Modes 1, 2, 5 and 6 then wait 1.2 seconds before the
    /// scoreboard, sound and button animations.
    /// </summary>
    IEnumerator EndSequence()
    {
        if(tm.randomFX)
        {
            targetParticle.startColor = RandomColor();

        }
        targetParticle.Play();

        result.enableObject();

        if (!player.inWater)
        {
            sndMan.PlayPing(1);
        }
        else
        {
            sndMan.PlayPingWater(1);
        }

        // Mode 5 saves this hole's score under score1Pref to score9Pref; a hole outside 1 to 9
        // saves nothing here.
        if (msm.gameMode == 5)
        {
            if (sm.currentHole == 1)
            {
                ObscuredPrefs.SetInt("score1Pref", sm.score);
            }
            else if(sm.currentHole == 2)
            {
                ObscuredPrefs.SetInt("score2Pref", sm.score);
            }
            else if (sm.currentHole == 3)
            {
                ObscuredPrefs.SetInt("score3Pref", sm.score);
            }
            else if (sm.currentHole == 4)
            {
                ObscuredPrefs.SetInt("score4Pref", sm.score);
            }
            else if (sm.currentHole == 5)
            {
                ObscuredPrefs.SetInt("score5Pref", sm.score);
            }
            else if (sm.currentHole == 6)
            {
                ObscuredPrefs.SetInt("score6Pref", sm.score);
            }
            else if (sm.currentHole == 7)
            {
                ObscuredPrefs.SetInt("score7Pref", sm.score);
            }
            else if (sm.currentHole == 8)
            {
                ObscuredPrefs.SetInt("score8Pref", sm.score);
            }
            else if (sm.currentHole == 9)
            {
                ObscuredPrefs.SetInt("score9Pref", sm.score);
            }

            Scene currentScene = SceneManager.GetActiveScene();
            string sceneName = currentScene.name;

            GameObject record = GameObject.FindWithTag("BoostLevelRecordUI");

            if (!lm.practiceMode)
            {
                // The per-scene best is keyed by scene name and lower is better. A first finish
                // always stores the score; later finishes store it only when it beats the saved
                // value. The record label is updated and pulsed only when the best changes, and
                // practice mode skips all of this.
                if (ObscuredPrefs.HasKey("boostBest" + sceneName))
                {
                    

                    if (sm.score < ObscuredPrefs.GetInt("boostBest" + sceneName))
                    {
                        ObscuredPrefs.SetInt("boostBest" + sceneName, sm.score);
                        record.GetComponent<Text>().text = sm.score.ToString();
                        LeanTween.scaleX(record, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
                        LeanTween.scaleY(record, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
                    }
                }
                else
                {
                    ObscuredPrefs.SetInt("boostBest" + sceneName, sm.score);
                    record.GetComponent<Text>().text = sm.score.ToString();
                    LeanTween.scaleX(record, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
                    LeanTween.scaleY(record, 1.3f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
                }
            }

        }


        // The play count is bumped only when hole 9 is finished outside practice.
        if (scoreMan.currentHole == 9 && !lm.practiceMode)
        {
            UpdatePlayCount();
        }
        
        if(msm.gameMode == 1 || msm.gameMode == 5)
        {
            yield return new WaitForSeconds(1.2f);
        }
        else if (msm.gameMode == 2 || msm.gameMode == 6)
        {
            // Timed modes show the final level time and update the current hole. Outside practice
            // they store the best time, and after hole 9 also the course best.
            timMan.formattedTime = timMan.FloatTimeToString(timMan.levelTime);
            timMan.timerText.text = timMan.formattedTime;
            lm.UpdateCurrentHole();

            if (!lm.practiceMode)
            {
                lm.StoreBestTime();
            }
            
            if (scoreMan.currentHole == 9 && !lm.practiceMode)
            {
                lm.UpdateCourseBestTime();
            }

            yield return new WaitForSeconds(1.2f);
        }


        if (lm.levelComplete)
        {

            if (!batterySaver)
            {
                blur.enabled = true;
            }
            
            lm.sbShowing = true;

            // The result popup shown at the start is hidden as the scoreboard slides in to y -20.
            result.disableObject();

            if(msm.gameMode == 1 || msm.gameMode == 5)
            {
                if(FindObjectOfType<TipManager>() != null)
                {
                    FindObjectOfType<TipManager>().DisableTip();
                }
            }

            LeanTween.move(scoreboard.gameObject.GetComponent<RectTransform>(), new Vector3(0,-20,0), 0.6f).setEase(LeanTweenType.easeOutQuint).setIgnoreTimeScale(true);
            


            if (msm.gameMode == 1 || msm.gameMode == 5)
            {
                if (scoreMan.score < scoreMan.parScore)
                {
                    sndMan.PlayGreen();
                }
                else if (scoreMan.score > scoreMan.parScore)
                {
                    sndMan.PlayRed();
                }
                else
                {
                    sndMan.PlayWhite();
                }
            }
            else if (msm.gameMode == 2 || msm.gameMode == 6)
            {
                // Timed modes take the sound from result.resultCol; any value other than green or
                // red plays white.
                if (result.resultCol == "green")
                {
                    sndMan.PlayGreen();
                }
                else if (result.resultCol == "red")
                {
                    sndMan.PlayRed();
                }
                else
                {
                    sndMan.PlayWhite();
                }
            }
            

            // Before hole 9 the live score pulses once and the next button starts a slow pulse. On
            // hole 9 the completion sound follows 1.1 seconds later outside practice, and the
            // restart and courses buttons grow to full size 0.3 seconds apart.
            if (scoreMan.currentHole != 9)
            {
                LeanTween.scaleX(liveScore, 1.3f, 0.22f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(1).setDelay(0.18f);
                LeanTween.scaleY(liveScore, 1.3f, 0.22f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(1).setDelay(0.18f);

                LeanTween.scaleX(nextB, 1.04f, 0.8f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setDelay(.3f);
                LeanTween.scaleY(nextB, 1.04f, 0.8f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setDelay(.3f);
            }
            else
            {
                if (!lm.practiceMode)
                {
                    StartCoroutine(CompleteAudio());
                }
                LeanTween.scaleX(liveScore, 1.1f, 0.6f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setDelay(0.18f);
                LeanTween.scaleY(liveScore, 1.1f, 0.6f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setDelay(0.18f);

                LeanTween.scaleX(restartB, 1, 0.6f).setEase(LeanTweenType.easeOutBack).setDelay(0.30f);
                LeanTween.scaleY(restartB, 1, 0.6f).setEase(LeanTweenType.easeOutBack).setDelay(0.30f);
                LeanTween.scaleX(coursesB, 1, 0.6f).setEase(LeanTweenType.easeOutBack).setDelay(0.60f);
                LeanTween.scaleY(coursesB, 1, 0.6f).setEase(LeanTweenType.easeOutBack).setDelay(0.60f);
            }
            
        }
    }

    IEnumerator CompleteAudio()
    {
        yield return new WaitForSeconds(1.1f);

        sndMan.PlayComplete();
    }

    /// <summary>
    /// Adds one to the current course's play counter for this mode. It runs only while
    /// hasUpdatedPlayCountPref is false and sets that flag true at the end, so later calls do
    /// nothing while the flag stays set.
    /// </summary>
    private void UpdatePlayCount()
    {

        if (!ObscuredPrefs.GetBool("hasUpdatedPlayCountPref"))
        {
            Scene currentScene = SceneManager.GetActiveScene();

            string sceneName = currentScene.name;

            // The course id is the scene name before the first '-': a scene named 2-Hole9 in mode
            // 5 gives playsCourse2BoostPref.
            string[] words = sceneName.Split('-');

            if (msm.gameMode == 1)
            {
                playsPref = "playsCourse" + words[0] + "ClassicPref";
            }
            else if (msm.gameMode == 2)
            {
                playsPref = "playsCourse" + words[0] + "Pref";
            }
            else if (msm.gameMode == 5)
            {
                playsPref = "playsCourse" + words[0] + "BoostPref";
            }
            else if (msm.gameMode == 6)
            {
                playsPref = "playsCourse" + words[0] + "BoostSpeedrunPref";
            }

            // A missing key starts the count at 1.
            if (ObscuredPrefs.HasKey(playsPref))
            {
                int plays = ObscuredPrefs.GetInt(playsPref);
                ObscuredPrefs.SetInt(playsPref, plays + 1);
            }
            else
            {
                ObscuredPrefs.SetInt(playsPref, 1);
            }

            if(msm.gameMode == 1 || msm.gameMode == 5)
            {
                // N0 formats with group separators and no decimals, so 1234 shows as 1,234 in an
                // English culture.
                sc.playsNum.text = ObscuredPrefs.GetInt(playsPref).ToString("N0");
            }
            else if(msm.gameMode == 2 || msm.gameMode == 6)
            {
                stc.playsNum.text = ObscuredPrefs.GetInt(playsPref).ToString("N0");
            }
            ObscuredPrefs.SetBool("hasUpdatedPlayCountPref", true);

        }
    }

    /// <summary>
    /// Hue may be anything, saturation 0.5 to 1 and value 0.9 to 1, so the colours stay vivid and
    /// bright.
    /// </summary>
    private Color RandomColor()
    {
        return Random.ColorHSV(0f, 1f, 0.5f, 1f, 0.9f, 1f);
    }
}
