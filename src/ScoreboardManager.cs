/*
 * Slides a scoreboard panel in and out and swaps the buttons on it. Start caches scene objects and
 * four buttons, then shows either the next button or the courses and restart buttons, depending on
 * whether sm.currentHole is 9. PlayerToggleScoreboard pulses an icon, then calls ShowScoreboard or
 * HideScoreboard based on sbVisible. Showing leaves only the OK button and tweens the panel in.
 * Hiding restores the hole-based buttons and snaps the panel away. lm.sbShowing is set together
 * with sbVisible.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreboardManager : MonoBehaviour
{
    private SoundManager sndMan;
    private ScoreManager sm;
    private LevelManager lm;
    private GameGUIController scoreboard;
    private PauseController pauCon;
    private PlayerController player;
    private MySceneManager msm;
    public bool sbVisible;

    private GameObject panel3;
    private GameObject nxB, okB, coB, reB;
    private GameObject sbIcon;

    // Use this for initialization
    void Start()
    {
        sbVisible = false;

        sndMan = FindObjectOfType<SoundManager>();
        scoreboard = FindObjectOfType<GameGUIController>();
        lm = FindObjectOfType<LevelManager>();
        pauCon = FindObjectOfType<PauseController>();
        sm = FindObjectOfType<ScoreManager>();
        msm = FindObjectOfType<MySceneManager>();
        player = FindObjectOfType<PlayerController>();

        nxB = GameObject.Find("Canvas/Scoreboard/Panel3/nextBtn");
        okB = GameObject.Find("Canvas/Scoreboard/Panel3/okBtn");
        coB = GameObject.Find("Canvas/Scoreboard/Panel3/coursesBtn");
        reB = GameObject.Find("Canvas/Scoreboard/Panel3/restartBtn");

        // With a single ScoreboardManager in the scene, this is this component's own object, which
        // the toggle pulse scales.
        sbIcon = FindObjectOfType<ScoreboardManager>().gameObject;

        okB.SetActive(false);
        // For example, hole 4 shows only nextBtn, and hole 9 shows coursesBtn and restartBtn
        // instead.
        if (sm.currentHole != 9)
        {
            coB.SetActive(false);
            reB.SetActive(false);
            nxB.SetActive(true);
        }
        else
        {
            coB.SetActive(true);
            reB.SetActive(true);
            nxB.SetActive(false);
        }
    }

    public void ShowScoreboard()
    {
        sbVisible = true;
        lm.sbShowing = true;
        okB.SetActive(true);
        nxB.SetActive(false);
        coB.SetActive(false);
        reB.SetActive(false);

        // The tip is hidden only in game modes 1 and 5, and the null check skips scenes with no
        // TipManager.
        if(msm.gameMode == 1 || msm.gameMode == 5)
        {
            if (FindObjectOfType<TipManager>() != null)
            {
                FindObjectOfType<TipManager>().DisableTip();
            }
        }
        
        // Ignoring time scale lets the 0.6 s slide to y -20 still run when Time.timeScale is 0.
        LeanTween.move(scoreboard.gameObject.GetComponent<RectTransform>(), new Vector3(0f, -20f, 0f), 0.6f).setEase(LeanTweenType.easeOutQuint).setIgnoreTimeScale(true);
    }

    public void HideScoreboard()
    {
        okB.SetActive(false);
        if(sm.currentHole != 9)
        {
            coB.SetActive(false);
            reB.SetActive(false);
            nxB.SetActive(true);
        }
        else
        {
            coB.SetActive(true);
            reB.SetActive(true);
            nxB.SetActive(false);
        }
        
        sbVisible = false;
        lm.sbShowing = false;

        // Cancelling first stops an unfinished show tween from moving the panel back after the
        // snap.
        LeanTween.cancel(scoreboard.gameObject);
        scoreboard.GetComponent<RectTransform>().localPosition = new Vector2(0, -1200f);

        if (msm.gameMode == 1 || msm.gameMode == 5)
        {
            if (FindObjectOfType<TipManager>() != null)
            {
                // In devMode the tip stays off after hiding.
                if(!player.devMode)
                {
                    FindObjectOfType<TipManager>().EnableTip();
                }
            }
        }
    }

    public void PlayerToggleScoreboard()
    {
        // Once the level is complete, clicks do nothing.
        if(!lm.levelComplete) 
        {
            sndMan.PlayClick();

            // The tween is cancelled and the scale reset to 1 so that rapid clicks restart the
            // pulse instead of stacking scale.
            LeanTween.cancel(sbIcon);

            LeanTween.scaleX(sbIcon, 1f, 0f);
            LeanTween.scaleY(sbIcon, 1f, 0f);
            // Ping-pong 1 grows the icon to 1.2 over 0.1 s and back once.
            LeanTween.scaleX(sbIcon, 1.2f, 0.1f).setEase(LeanTweenType.easeSpring).setLoopPingPong(1).setIgnoreTimeScale(true);
            LeanTween.scaleY(sbIcon, 1.2f, 0.1f).setEase(LeanTweenType.easeSpring).setLoopPingPong(1).setIgnoreTimeScale(true);

            if (!sbVisible)
            {
                ShowScoreboard();
                // A ping-pong count of 0 loops the OK button pulse until HideAndContinue or the next
                // toggle cancels it.
                LeanTween.scaleX(okB, 1.04f, 0.8f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setIgnoreTimeScale(true);
                LeanTween.scaleY(okB, 1.04f, 0.8f).setEase(LeanTweenType.easeInOutSine).setLoopPingPong(0).setIgnoreTimeScale(true);
            }
            else
            {
                // The OK pulse is stopped before hiding.
                LeanTween.cancel(okB);
                HideScoreboard();
            }
        }
    }

    public void HideAndContinue()
    {
        sndMan.PlayClick();
        LeanTween.cancel(okB);

        pauCon.Unpause();
    }
}
