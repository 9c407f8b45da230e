/*
 * Keeps one persistent instance that owns Time.timeScale and records the active speed as a code in
 * currentSpeed: 0 stopped, 1 practice low, 2 normal, 3 slow motion. The practice choice is stored
 * under the practiceSpeedPref key in ObscuredPrefs, so EnablePracticeSpeed reads it back and
 * SetPracticeSpeed writes it each time it applies a speed. ChangePracticeTime flips between codes
 * 1 and 2. When a PauseController reports a pause, it only updates the saved choice and the
 * practice icon.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameTimeManager : MonoBehaviour
{
    #region Singleton
    public static GameTimeManager instance = null;

    //Awake is always called before any Start functions
    void Awake()
    {
        //Check if instance already exists
        if (instance == null)
        {
            //if not, set instance to this
            instance = this;
        }

        //If instance already exists and it's not this:
        else if (instance != this)
        {
            //Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
            Destroy(gameObject);
            // Returning here keeps the duplicate from marking itself persistent and from resetting
            // the running game's time scale.
            return;
        }

        //Sets this to not be destroyed when reloading scene
        DontDestroyOnLoad(gameObject);

        //Disables slow mode
        EnableNormalSpeed();
    }
    #endregion

    private float practiceSpeed;
    private float lowSpeed = 0.33f;
    private float lowSpeedBoost = 0.5f;
    private float highSpeed = 1f;
    private float slowMoSpeed = 0.1f;
    public int currentSpeed;
    public int practiceSpeedPref;

    private GameObject pracIcon;
    /// <summary>
    /// Alpha 150/255, about 0.59, marks the practice icon as off at normal speed.
    /// </summary>
    private Color faded = new Color(1, 1, 1, (float)150/255);
    private Color full = new Color(1, 1, 1, 1);
    private PauseController pauCon;

    public void EnableNormalSpeed()
    {
        Time.timeScale = 1;
        currentSpeed = 2;
    }

    public void EnablePracticeSpeed()
    {
        // With no saved choice, practice mode starts at low speed, code 1.
        if (ObscuredPrefs.HasKey("practiceSpeedPref"))
        {
            practiceSpeedPref = ObscuredPrefs.GetInt("practiceSpeedPref");
        }
        else
        {
            practiceSpeedPref = 1;
        }
        currentSpeed = practiceSpeedPref;

        SetPracticeSpeed();
        Time.timeScale = practiceSpeed;
    }

    public void EnableSlowMoState()
    {
        currentSpeed = 3;
        Time.timeScale = slowMoSpeed;
    }

    private void SetPracticeSpeed()
    {
        if (currentSpeed == 1) //set to low speed
        {
            PlayerController player = FindObjectOfType<PlayerController>();
            // Classic controls get the slower 0.33 scale; otherwise low speed is 0.5.
            if (player.classicControls)
            {
                practiceSpeed = lowSpeed;
            }
            else
            {
                practiceSpeed = lowSpeedBoost;
            }
            pracIcon = GameObject.Find("Canvas/PracticeSpeedButton/pracIcon");

            // Change alpha back to normal
            pracIcon.GetComponent<Image>().color = full;
        }
        else if (currentSpeed == 2)
        {
            practiceSpeed = highSpeed;
            pracIcon = GameObject.Find("Canvas/PracticeSpeedButton/pracIcon");

            // Change alpha to fade out
            pracIcon.GetComponent<Image>().color = faded;
        }

        Time.timeScale = practiceSpeed;
        ObscuredPrefs.SetInt("practiceSpeedPref", currentSpeed);
    }

    public void StopTime()
    {
        Time.timeScale = 0;
        currentSpeed = 0;
    }

    public void ChangePracticeTime()
    {
        pauCon = FindObjectOfType<PauseController>();
        if (pauCon.isPaused)
        {
            // While paused, currentSpeed may not hold a practice code (StopTime sets it to 0), so
            // the saved choice is reloaded before it is toggled.
            currentSpeed = ObscuredPrefs.GetInt("practiceSpeedPref");
        }

        // Toggles between 1 and 2: from 2 it rises to 3 and wraps to 1, and from 1 it rises to 2.
        currentSpeed++;
        if (currentSpeed > 2)
        {
            currentSpeed = 1;
        }
        practiceSpeed = currentSpeed;

        pauCon = FindObjectOfType<PauseController>();
        if (!pauCon.isPaused)
        {
            SetPracticeSpeed();
        }
        else if (pauCon.isPaused)
        {
            // Time.timeScale is not touched in this branch, so a paused game keeps its current
            // scale; only the icon and the saved choice change, and low speed here always uses the
            // classic value.
            if (currentSpeed == 1)
            {
                practiceSpeed = lowSpeed;
                GameObject icon = GameObject.Find("Canvas/PracticeSpeedButton/pracIcon");
                icon.GetComponent<Image>().color = full;
            }
            else if (currentSpeed == 2)
            {
                practiceSpeed = highSpeed;
                GameObject icon = GameObject.Find("Canvas/PracticeSpeedButton/pracIcon");
                icon.GetComponent<Image>().color = faded;
            }

            ObscuredPrefs.SetInt("practiceSpeedPref", currentSpeed);
        }
    }

}
