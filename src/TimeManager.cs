using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts level time upward and stops just under one minute, so the display never needs a minutes
/// field.
/// </summary>
public class TimeManager : MonoBehaviour {                  //Time manager script



    public float levelTime;                 //Time elapsed
    public string formattedTime;            //Formatted string for time elapsed

    private ScoreManager sm;

    public int startingBest;


    private PauseController pauCon;         //Pause controller script
    private float maxTime;                  //Max time

	public Text timerText;                  //Text for timer


    private LevelManager lm;                //Level manager script


    // Use this for initialization
    void Start () {
        pauCon = FindObjectOfType<PauseController>();
        timerText = GameObject.Find("Canvas/TimerUI").GetComponent<Text>();
        lm = FindObjectOfType<LevelManager>();
        // Just under 60 keeps the seconds part of the display at two digits.
        maxTime = 59.99f;
    }
	
    // Update is called once per frame
	void Update () {

		if (!lm.levelComplete && levelTime < maxTime) {              //If level not complete and the time is less than max time
            levelTime += Time.deltaTime;                                            //Add delta time
            // Checked again after adding deltaTime, because one frame can push the time past the
            // limit.
            if (levelTime < maxTime) {                                               //Checks if time is less than max time 
                if (!pauCon.isPaused) {                                     //Checks if game is paused
                    formattedTime = QuickFloatTimeToString(levelTime);       //If not, then display the formatted time in quick speed
                }
                else {
                    formattedTime = FloatTimeToString(levelTime);           //Otherwise, display the formatted time regularly
                }
                timerText.text = formattedTime;         //Changes the text to the ne wformatted time
            }
            else {                                       //This is a "just in case" exception
                // Clamps to the limit so the outer check stops further counting.
                levelTime = maxTime;
                timerText.text = maxTime.ToString();            //Sets max time
            }
        }
	}

    public string QuickFloatTimeToString(float t) {      //Quick method for removing the 0s from time if needed

        return t.ToString("F2");                 //Directly sets F2 which is just the number without 0s beforehand
    }

    public string FloatTimeToString(float t)            //Custom formatting for time elapsed
    {
        string formattedString;                         //String for time elapsed

        // The modulo drops whole minutes, so 61.5 gives 1. The timer's own cap keeps it below 60.
        int fullSeconds = (int)(t % 60);
        // Truncates rather than rounds. For example, 3.076 gives 7, which is padded to "3.07".
        int hundredths = (int)(t * 100) % 100;        //Formats each from seconds to hundreths of a seconds to make it look like a proper clock
        if (hundredths < 10) {
            formattedString = fullSeconds + ".0" + hundredths;
        }
        else {
            formattedString = fullSeconds + "." + hundredths;
        }
        return formattedString;          //Returns formatted string
    }

    /// <summary>
    /// Turns seconds into whole hundredths. For example, 12.345 gives 1234. Minutes are dropped by
    /// the % 60.
    /// </summary>
    public int FloatTimeToHundreths(float t)
    {
        int fullSeconds = (int)(t % 60);
        int hundredths = (int)(t * 100) % 100;
        int fullHundreths = (fullSeconds * 100) + hundredths;
        return fullHundreths;
    }

    /// <summary>
    /// Below 6000 the output is plain seconds, so 1234 gives "12.34". From 6000 up it is m:ss.ff,
    /// so 6512 gives "1:05.12".
    /// </summary>
    public string IntHundrethsToString(int t)
    {
        if (t < 6000)
        {
            float fullSeconds = ((float)t / 100);
            return fullSeconds.ToString("F2");
        }
        else
        {
            int minutes = (t / 6000);
            int hunds = t - (6000 * minutes);
            float seconds = (float)hunds / 100;

            // Pads seconds below 10 to two digits.
            if (seconds < 10)
            {
                return minutes + ":0" + seconds.ToString("F2");
            }
            else
            {
                return minutes + ":" + seconds.ToString("F2");
            }
            

        }

    }

    /// <summary>
    /// Also sets the label text, because Update stops writing it once the time is capped.
    /// </summary>
    public void Reset() {                   //Resets time to 0
        levelTime = 0;
        timerText.text = "0.00";
    }

}
