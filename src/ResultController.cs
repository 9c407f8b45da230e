/*
 * Shows a result label after a hole: it grows from small and fades from transparent into a colour
 * chosen by the result. Start caches the managers, sets size, font and colours, and hides the
 * label through disableObject. While isVisible is true, Update works out the text and target
 * colour each frame. In modes 1, 3 and 5 it compares score with par; in modes 2 and 6 it compares
 * level time with best time. It then steps the fade factor t and the scale. enableObject starts
 * the display, and disableObject resets t and scale so the next display starts over.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultController : MonoBehaviour {

    private MySceneManager msm;
    public Text resultText;
    private ScoreManager sm;
    private TimeManager timMan;
    private TipManager tipMan;
    private GameTimeManager gtm;
    public string resultCol;
    public bool isVisible;

    private Shadow sh;

    // cycle colors
    private float duration = 0.2f;
    /// <summary>
    /// Fade factor from 0 to 1 for both Color.Lerp calls. With duration 0.2, it reaches 1 after
    /// about 0.2s at normal speed.
    /// </summary>
    private float t = 0f;
    private Color colorRed;
    private Color colorGreen;
    private Color colorGold;
    private Color shRed;
    private Color shGreen;
    private Color shGold;
    private Color shWhite;
    private Color shEndColor;
    private Color shStartColor;
    private Color endColor;
    private Color startColor;


    private RectTransform rt;

    // animation
    float scale = 0.3f;
    /// <summary>
    /// Scale rises from 0.3 at 2.5 per second, so it reaches 1 after (1 - 0.3) / 2.5 = 0.28s at
    /// normal speed.
    /// </summary>
    float maxScale = 1f;
    float scaleSpeed = 2.5f;


	// Use this for initialization
	void Start () {
        msm = FindObjectOfType(typeof(MySceneManager)) as MySceneManager;
        sm = FindObjectOfType(typeof(ScoreManager)) as ScoreManager;
        gtm = FindObjectOfType(typeof(GameTimeManager)) as GameTimeManager;
        if (msm.gameMode == 2 || msm.gameMode == 6){
            // TimeManager is only looked up in modes 2 and 6, which are the only modes whose
            // branch in Update reads timMan.
            timMan = FindObjectOfType(typeof(TimeManager)) as TimeManager;
        }

        isVisible = false;
        resultText = GetComponent<Text>();
        rt = GetComponent<RectTransform>();
        rt.sizeDelta = new Vector2(1200f,500f);
        sh = resultText.GetComponent<Shadow>();

        // cycle colors
        colorRed = new Color(1f,0.47058824f,0.47058824f,1f);
        colorGreen = new Color(0.47058824f,1f,0.47058824f,1f);
        colorGold = new Color(1f,0.85490197f,0.2901961f,1f);
        shRed = new Color(0.42352942f, 0.2f, 0.2f, 0.5f);
        shGreen = new Color(0.2f, 0.42352942f, 0.2f, 0.5f);
        shGold = new Color(0.4117647f, 0.34901962f, 0.11764706f, 0.5f);
        shWhite = new Color(0.4117647f, 0.4117647f, 0.4117647f, 0.5f);
        shStartColor = new Color(1f,1f,1f,0f);
        startColor = new Color(1f,1f,1f,0f);

        // Offsets the shadow 15 units straight down under the large 220-point text.
        sh.effectDistance = new Vector2(0f,-15f);
        resultText.fontSize = 220;

        disableObject();


    }
	
    // Update is called once per frame
	void Update () {
            

            // The text is rebuilt every frame while visible, so it always reflects the current
            // score or time.
            if (isVisible){
                // stroke-play/mini-croquet only
                if (msm.gameMode == 1 || msm.gameMode == 3 || msm.gameMode == 5){

                    // hole-in-one
                    if (sm.score == 1){
                        resultText.text = "PERFECT!";
                        endColor = colorGold;
                        shEndColor = shGold;

                    // par
                    }else if (sm.score == sm.parScore){
                        resultText.text = "PAR";
                        endColor = Color.white;
                        shEndColor = shWhite;

                    }else{
                        // Example with par 4: a score of 6 gives 2 and shows red "+2"; a score of
                        // 3 gives -1, and ToString supplies the minus sign for green "-1".
                        int scoreDif = sm.score - sm.parScore;
                        // above par
                        if (scoreDif > 0){
                            resultText.text = "+" + scoreDif.ToString();
                            endColor = colorRed;
                            shEndColor = shRed;

                        // below par
                        }else{
                            resultText.text = scoreDif.ToString();
                            endColor = colorGreen;
                            shEndColor = shGreen;
                        }
                    }

                // time-trial/game-timer
                }else if (msm.gameMode == 2 || msm.gameMode == 6){
                    // Both times are turned into integers by FloatTimeToHundreths, and the
                    // equality test and the difference use those integers.
                    int levelTimeInt = timMan.FloatTimeToHundreths(timMan.levelTime);
                    int hsInt = timMan.FloatTimeToHundreths(sm.bestTime);                    
                    // The larger value is the slower time. Example: level 1250 and best 1200 give
                    // a diff of 50 shown in red with "+"; level 1150 gives 50 shown in green with
                    // "-".
                    int maxTime = Mathf.Max(levelTimeInt,hsInt);
                    int diff;
                    // if launch time = high-score
                    if (levelTimeInt == hsInt){
                        diff = 0; 
                    // otherwise
                    }else{
                        diff = Mathf.Abs(levelTimeInt - hsInt);
                    }
                    // not equal (will always equal when diff = 0)
                    if (levelTimeInt != hsInt){
                        // if slower than high-score time
                        if (levelTimeInt == maxTime){
                            endColor = colorRed;
                            shEndColor = shRed;
                            resultText.text = "+" + timMan.IntHundrethsToString(diff);
                            resultCol = "red";
                        // if faster than high-score time
                        }else{
                            endColor = colorGreen;
                            shEndColor = shGreen;
                            resultText.text = "-" + timMan.IntHundrethsToString(diff);
                            resultCol = "green";
                        }
                    // if launch time = high-score (i.e., diff = 0)
                    }else{
                        endColor = Color.white;
                        shEndColor = shWhite;
                        resultCol = "white";

                        // if no previous high score (ie first game)
                        if (timMan.startingBest == 0){
                            resultText.text = timMan.FloatTimeToString(timMan.levelTime);
                        }else{
                            resultText.text = "+0.00";
                        }
                    }
                }

                // color cycling
                sh.effectColor = Color.Lerp(shStartColor,shEndColor,t);
                // Both the text and the shadow fade from fully transparent white toward the chosen
                // colour as t rises.
                resultText.color = Color.Lerp(startColor,endColor,t);

                // animate to display result
                if (msm.gameMode != 3){
                    scale += scaleSpeed * Time.deltaTime;
                }else if (msm.gameMode == 3){
                    // In mini-croquet, speed 1 runs the grow and fade three times faster and speed
                    // 2 at normal rate; any other speed value leaves scale unchanged this frame.
                    if (gtm.currentSpeed == 1){
                        scale += scaleSpeed * (Time.deltaTime*3f);
                    }else if (gtm.currentSpeed == 2){
                        scale += scaleSpeed * Time.deltaTime;
                    }
                }
                // The clamp holds the label at full size once the growth passes maxScale.
                if (scale > maxScale){
                    scale = maxScale;
                }
                transform.localScale = new Vector3(scale,scale,scale);
                // color cycle
                if (t < 1){
                    if (msm.gameMode != 3){
                        t += (Time.deltaTime/duration); 
                    }else if (msm.gameMode == 3){
                        if (gtm.currentSpeed == 1){
                            t += ((Time.deltaTime*3f)/duration);
                        }else if (gtm.currentSpeed == 2){
                            t += (Time.deltaTime/duration);
                        }
                    }
                }
            }
        
	}


    /// <summary>
    /// Only sets the flag; the text and animation start on the next Update.
    /// </summary>
    public void enableObject(){
        isVisible = true;
    }

    public void disableObject(){
        isVisible = false;
        resultText.text = string.Empty;

        // Resetting t and scale means the next enableObject replays the fade and grow from the
        // start.
        t = 0f;
        scale = 0.3f;
    }
}
