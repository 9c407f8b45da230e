using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Sets up the level-start readouts for the active game mode: par and record in modes 1 and 5, the
/// starting best time in modes 2 and 6, and par and perfect-shot counts in mode 3. Other mode
/// values leave every readout untouched.
/// </summary>
public class ScoreManager : MonoBehaviour {

    MySceneManager msm;
    TimeManager timMan;
    PlayerController player;
    FreePlayManager fpMan;

    Text parText;
    Text recordText;
    /// <summary>
    /// In mode 3 this field is overwritten in Start by a path lookup, so an inspector assignment
    /// only applies in other modes.
    /// </summary>
    public Text perfectsText;
    public Text perfectsRecordText;
    /// <summary>
    /// The RGB of this colour is the same as colorGold, with alpha 150/255, about 0.59. Because the
    /// fields are public, values saved in the inspector override these initialisers.
    /// </summary>
    public Color colorFadedGold = new Color(1f,218f/255f,74f/255f, 150f/255f);
    public Color colorGold = new Color(1f,218f/255f,74f/255f);
    
    public int score;
    public int parScore;
    public int currentHole;
    public float bestTime;

    void Start () {

        // These lookups assume exactly one instance of each type in the scene. FindObjectOfType
        // returns the first one it finds, or null when there is none.
        msm = FindObjectOfType<MySceneManager>();
        timMan = FindObjectOfType<TimeManager>();
        player = FindObjectOfType<PlayerController>();

        // Only holes 1 to 9 are handled below. Any other stored value, including 0 when the key
        // was never written, matches no branch, so parScore or bestTime keeps the value it already
        // had.
        currentHole = ObscuredPrefs.GetInt( "currentHolePref" );

        // In these modes par comes from saved prefs keyed by hole number, not from the GetHolePar
        // table used in mode 3.
        if ( msm.gameMode == 1 || msm.gameMode == 5 ) {
            if ( currentHole == 1 ) {
                // ObscuredPrefs.GetInt returns 0 for a missing key, so a hole whose par was never
                // stored shows a par of 0.
                parScore = ObscuredPrefs.GetInt( "par1Pref" );
            }
            else if ( currentHole == 2 ) {
                parScore = ObscuredPrefs.GetInt( "par2Pref" );
            }
            else if ( currentHole == 3 ) {
                parScore = ObscuredPrefs.GetInt( "par3Pref" );
            }
            else if ( currentHole == 4 ) {
                parScore = ObscuredPrefs.GetInt( "par4Pref" );
            }
            else if ( currentHole == 5 ) {
                parScore = ObscuredPrefs.GetInt( "par5Pref" );
            }
            else if ( currentHole == 6 ) {
                parScore = ObscuredPrefs.GetInt( "par6Pref" );
            }
            else if ( currentHole == 7 ) {
                parScore = ObscuredPrefs.GetInt( "par7Pref" );
            }
            else if ( currentHole == 8 ) {
                parScore = ObscuredPrefs.GetInt( "par8Pref" );
            }
            else if ( currentHole == 9 ) {
                parScore = ObscuredPrefs.GetInt( "par9Pref" );
            }

            // Modes 1 and 5 write the same par value but to different readouts, tagged ParUI and
            // BoostParUI. Each scene needs the matching tagged object, or FindWithTag returns null
            // and GetComponent throws.
            if ( msm.gameMode == 1 ) {
                parText = GameObject.FindWithTag( "ParUI" ).GetComponent<Text>();
            }
            else {
                parText = GameObject.FindWithTag( "BoostParUI" ).GetComponent<Text>();
            }

            parText.text = parScore.ToString();

            if ( msm.gameMode == 5 ) {

                // Only mode 5 shows a level record, and it must find an object tagged
                // BoostLevelRecordUI with a Text component.
                recordText = GameObject.FindWithTag( "BoostLevelRecordUI" ).GetComponent<Text>();

                // The record key is built from the scene name, so scene "3-4" reads
                // "boostBest3-4". Renaming a scene loses its stored record.
                string thisLevel = SceneManager.GetActiveScene().name;

                // The HasKey check matters because GetInt would return 0 for a level never
                // finished. Without it that 0 would be shown as a record.
                if ( ObscuredPrefs.HasKey( "boostBest" + thisLevel ) ) {
                    recordText.text =  ObscuredPrefs.GetInt( "boostBest" + thisLevel ).ToString();
                }
                else {
                    recordText.text = string.Empty;
                }
            }
        }



        // These modes only pass the best time on to TimeManager; no text is set here.
        if ( msm.gameMode == 2 || msm.gameMode == 6 ) {

            if ( currentHole == 1 ) {
                // The best-time keys follow the pattern "bestTime" + hole + "Pref", e.g. hole 4
                // reads "bestTime4Pref".
                bestTime = ObscuredPrefs.GetFloat( "bestTime1Pref" );
            }
            else if ( currentHole == 2 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime2Pref" );
            }
            else if ( currentHole == 3 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime3Pref" );
            }
            else if ( currentHole == 4 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime4Pref" );
            }
            else if ( currentHole == 5 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime5Pref" );
            }
            else if ( currentHole == 6 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime6Pref" );
            }
            else if ( currentHole == 7 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime7Pref" );
            }
            else if ( currentHole == 8 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime8Pref" );
            }
            else if ( currentHole == 9 ) {
                bestTime = ObscuredPrefs.GetFloat( "bestTime9Pref" );
            }

            // The stored float is handed to TimeManager in its hundredths form and not shown by
            // this class. A missing key reads as 0 and is converted like any other time.
            timMan.startingBest = timMan.FloatTimeToHundreths( bestTime );

        }


        // Mode 3 takes par from the built-in table for the scene name, so its value depends on the
        // control scheme the player is using.
        if (msm.gameMode == 3) {
            // FreePlayManager is only looked up in this mode. fpMan stays null in all other modes.
            fpMan = FindObjectOfType<FreePlayManager>();
            string thisHole = SceneManager.GetActiveScene().name;

            parScore = GetHolePar( thisHole );

            // The classic flag decides which readout shows par. It is read from FreePlayManager,
            // while GetHolePar reads PlayerController, so the two can disagree.
            if ( fpMan.classicModeOn ) {
                parText = GameObject.FindWithTag( "ParUI" ).GetComponent<Text>();
            }
            else {
                parText = GameObject.FindWithTag( "BoostParUI" ).GetComponent<Text>();
            }

            // With chill on, par is hidden by writing an empty string rather than by disabling the
            // object.
            if ( !fpMan.chillOn ) {
                parText.text = parScore.ToString();
            } else {
                parText.text = string.Empty;
            }

            // These lookups are by hierarchy path, so both objects must be direct children of a
            // root object named "Canvas". Renaming or nesting either one makes Find return null.
            // Values assigned in the inspector are always replaced here.
            perfectsText = GameObject.Find("Canvas/PerfectsUI").GetComponent<Text>();
            perfectsRecordText = GameObject.Find("Canvas/PerfectsRecordUI").GetComponent<Text>();
            if ( !fpMan.chillOn ) {
                // A count of 0 hides both the count and the record, so a record is only shown once
                // at least one perfect shot has been made.
                if ( fpMan.perfectCount == 0 ) {
                    perfectsText.text = string.Empty;
                    perfectsRecordText.text = string.Empty;
                }
                else {
                    perfectsText.text = fpMan.perfectCount.ToString();
                    perfectsRecordText.text = fpMan.perfectRecord.ToString();
                }
            }
            else {
                perfectsText.text = string.Empty;
                perfectsRecordText.text = string.Empty;
            }
        }
    }


    /// <summary>
    /// Returns the par for a scene name, from one of two tables chosen by player.classicControls.
    /// Names run "1-1" to "15-9", and the match is exact and case-sensitive, so "1-01" or "1-1 "
    /// finds nothing. player is only assigned in Start, so calling this earlier throws on the null
    /// reference.
    /// </summary>
    public int GetHolePar( string sceneName ) {
        // In this table pars are only 2 or 3.
        if ( player.classicControls ) {
            if ( sceneName == "1-1" ) {
                return 2;
            }
            if ( sceneName == "1-2" ) {
                return 2;
            }
            if ( sceneName == "1-3" ) {
                return 2;
            }
            if ( sceneName == "1-4" ) {
                return 2;
            }
            if ( sceneName == "1-5" ) {
                return 2;
            }
            if ( sceneName == "1-6" ) {
                return 2;
            }
            if ( sceneName == "1-7" ) {
                return 3;
            }
            if ( sceneName == "1-8" ) {
                return 2;
            }
            if ( sceneName == "1-9" ) {
                return 2;
            }
            if ( sceneName == "2-1" ) {
                return 2;
            }
            if ( sceneName == "2-2" ) {
                return 2;
            }
            if ( sceneName == "2-3" ) {
                return 2;
            }
            if ( sceneName == "2-4" ) {
                return 2;
            }
            if ( sceneName == "2-5" ) {
                return 2;
            }
            if ( sceneName == "2-6" ) {
                return 3;
            }
            if ( sceneName == "2-7" ) {
                return 2;
            }
            if ( sceneName == "2-8" ) {
                return 3;
            }
            if ( sceneName == "2-9" ) {
                return 2;
            }
            if ( sceneName == "3-1" ) {
                return 3;
            }
            if ( sceneName == "3-2" ) {
                return 2;
            }
            if ( sceneName == "3-3" ) {
                return 2;
            }
            if ( sceneName == "3-4" ) {
                return 2;
            }
            if ( sceneName == "3-5" ) {
                return 2;
            }
            if ( sceneName == "3-6" ) {
                return 3;
            }
            if ( sceneName == "3-7" ) {
                return 2;
            }
            if ( sceneName == "3-8" ) {
                return 2;
            }
            if ( sceneName == "3-9" ) {
                return 3;
            }
            if ( sceneName == "4-1" ) {
                return 2;
            }
            if ( sceneName == "4-2" ) {
                return 2;
            }
            if ( sceneName == "4-3" ) {
                return 2;
            }
            if ( sceneName == "4-4" ) {
                return 2;
            }
            if ( sceneName == "4-5" ) {
                return 2;
            }
            if ( sceneName == "4-6" ) {
                return 3;
            }
            if ( sceneName == "4-7" ) {
                return 2;
            }
            if ( sceneName == "4-8" ) {
                return 2;
            }
            if ( sceneName == "4-9" ) {
                return 3;
            }
            if ( sceneName == "5-1" ) {
                return 2;
            }
            if ( sceneName == "5-2" ) {
                return 3;
            }
            if ( sceneName == "5-3" ) {
                return 2;
            }
            if ( sceneName == "5-4" ) {
                return 2;
            }
            if ( sceneName == "5-5" ) {
                return 3;
            }
            if ( sceneName == "5-6" ) {
                return 2;
            }
            if ( sceneName == "5-7" ) {
                return 2;
            }
            if ( sceneName == "5-8" ) {
                return 3;
            }
            if ( sceneName == "5-9" ) {
                return 3;
            }
            if ( sceneName == "6-1" ) {
                return 2;
            }
            if ( sceneName == "6-2" ) {
                return 2;
            }
            if ( sceneName == "6-3" ) {
                return 2;
            }
            if ( sceneName == "6-4" ) {
                return 2;
            }
            if ( sceneName == "6-5" ) {
                return 2;
            }
            if ( sceneName == "6-6" ) {
                return 2;
            }
            if ( sceneName == "6-7" ) {
                return 2;
            }
            if ( sceneName == "6-8" ) {
                return 3;
            }
            if ( sceneName == "6-9" ) {
                return 3;
            }
            if ( sceneName == "7-1" ) {
                return 2;
            }
            if ( sceneName == "7-2" ) {
                return 2;
            }
            if ( sceneName == "7-3" ) {
                return 2;
            }
            if ( sceneName == "7-4" ) {
                return 2;
            }
            if ( sceneName == "7-5" ) {
                return 2;
            }
            if ( sceneName == "7-6" ) {
                return 2;
            }
            if ( sceneName == "7-7" ) {
                return 2;
            }
            if ( sceneName == "7-8" ) {
                return 3;
            }
            if ( sceneName == "7-9" ) {
                return 3;
            }
            if ( sceneName == "8-1" ) {
                return 2;
            }
            if ( sceneName == "8-2" ) {
                return 3;
            }
            if ( sceneName == "8-3" ) {
                return 3;
            }
            if ( sceneName == "8-4" ) {
                return 2;
            }
            if ( sceneName == "8-5" ) {
                return 2;
            }
            if ( sceneName == "8-6" ) {
                return 2;
            }
            if ( sceneName == "8-7" ) {
                return 2;
            }
            if ( sceneName == "8-8" ) {
                return 2;
            }
            if ( sceneName == "8-9" ) {
                return 3;
            }
            if ( sceneName == "9-1" ) {
                return 3;
            }
            if ( sceneName == "9-2" ) {
                return 2;
            }
            if ( sceneName == "9-3" ) {
                return 2;
            }
            if ( sceneName == "9-4" ) {
                return 3;
            }
            if ( sceneName == "9-5" ) {
                return 3;
            }
            if ( sceneName == "9-6" ) {
                return 2;
            }
            if ( sceneName == "9-7" ) {
                return 2;
            }
            if ( sceneName == "9-8" ) {
                return 3;
            }
            if ( sceneName == "9-9" ) {
                return 3;
            }
            if ( sceneName == "10-1" ) {
                return 2;
            }
            if ( sceneName == "10-2" ) {
                return 2;
            }
            if ( sceneName == "10-3" ) {
                return 2;
            }
            if ( sceneName == "10-4" ) {
                return 3;
            }
            if ( sceneName == "10-5" ) {
                return 3;
            }
            if ( sceneName == "10-6" ) {
                return 2;
            }
            if ( sceneName == "10-7" ) {
                return 2;
            }
            if ( sceneName == "10-8" ) {
                return 3;
            }
            if ( sceneName == "10-9" ) {
                return 3;
            }
            if ( sceneName == "11-1" ) {
                return 2;
            }
            if ( sceneName == "11-2" ) {
                return 3;
            }
            if ( sceneName == "11-3" ) {
                return 2;
            }
            if ( sceneName == "11-4" ) {
                return 2;
            }
            if ( sceneName == "11-5" ) {
                return 2;
            }
            if ( sceneName == "11-6" ) {
                return 3;
            }
            if ( sceneName == "11-7" ) {
                return 2;
            }
            if ( sceneName == "11-8" ) {
                return 3;
            }
            if ( sceneName == "11-9" ) {
                return 3;
            }
            if ( sceneName == "12-1" ) {
                return 2;
            }
            if ( sceneName == "12-2" ) {
                return 3;
            }
            if ( sceneName == "12-3" ) {
                return 3;
            }
            if ( sceneName == "12-4" ) {
                return 2;
            }
            if ( sceneName == "12-5" ) {
                return 3;
            }
            if ( sceneName == "12-6" ) {
                return 3;
            }
            if ( sceneName == "12-7" ) {
                return 3;
            }
            if ( sceneName == "12-8" ) {
                return 3;
            }
            if ( sceneName == "12-9" ) {
                return 2;
            }
            if ( sceneName == "13-1" ) {
                return 2;
            }
            if ( sceneName == "13-2" ) {
                return 2;
            }
            if ( sceneName == "13-3" ) {
                return 2;
            }
            if ( sceneName == "13-4" ) {
                return 2;
            }
            if ( sceneName == "13-5" ) {
                return 3;
            }
            if ( sceneName == "13-6" ) {
                return 3;
            }
            if ( sceneName == "13-7" ) {
                return 3;
            }
            if ( sceneName == "13-8" ) {
                return 3;
            }
            if ( sceneName == "13-9" ) {
                return 3;
            }
            if ( sceneName == "14-1" ) {
                return 3;
            }
            if ( sceneName == "14-2" ) {
                return 2;
            }
            if ( sceneName == "14-3" ) {
                return 2;
            }
            if ( sceneName == "14-4" ) {
                return 3;
            }
            if ( sceneName == "14-5" ) {
                return 2;
            }
            if ( sceneName == "14-6" ) {
                return 3;
            }
            if ( sceneName == "14-7" ) {
                return 2;
            }
            if ( sceneName == "14-8" ) {
                return 3;
            }
            if ( sceneName == "14-9" ) {
                return 3;
            }
            if ( sceneName == "15-1" ) {
                return 2;
            }
            if ( sceneName == "15-2" ) {
                return 2;
            }
            if ( sceneName == "15-3" ) {
                return 2;
            }
            if ( sceneName == "15-4" ) {
                return 3;
            }
            if ( sceneName == "15-5" ) {
                return 2;
            }
            if ( sceneName == "15-6" ) {
                return 3;
            }
            if ( sceneName == "15-7" ) {
                return 2;
            }
            if ( sceneName == "15-8" ) {
                return 3;
            }
            if ( sceneName == "15-9" ) {
                return 3;
            }
        } else if ( !player.classicControls ) {
            // In this table pars run from 3 to 5. For every scene they are at least one more than
            // in the classic table, e.g. "3-9" is 5 here and 3 there.
            if ( sceneName == "1-1" ) {
                return 3;
            }
            if ( sceneName == "1-2" ) {
                return 3;
            }
            if ( sceneName == "1-3" ) {
                return 3;
            }
            if ( sceneName == "1-4" ) {
                return 3;
            }
            if ( sceneName == "1-5" ) {
                return 3;
            }
            if ( sceneName == "1-6" ) {
                return 3;
            }
            if ( sceneName == "1-7" ) {
                return 4;
            }
            if ( sceneName == "1-8" ) {
                return 3;
            }
            if ( sceneName == "1-9" ) {
                return 4;
            }
            if ( sceneName == "2-1" ) {
                return 3;
            }
            if ( sceneName == "2-2" ) {
                return 4;
            }
            if ( sceneName == "2-3" ) {
                return 4;
            }
            if ( sceneName == "2-4" ) {
                return 3;
            }
            if ( sceneName == "2-5" ) {
                return 3;
            }
            if ( sceneName == "2-6" ) {
                return 4;
            }
            if ( sceneName == "2-7" ) {
                return 4;
            }
            if ( sceneName == "2-8" ) {
                return 3;
            }
            if ( sceneName == "2-9" ) {
                return 4;
            }
            if ( sceneName == "3-1" ) {
                return 4;
            }
            if ( sceneName == "3-2" ) {
                return 4;
            }
            if ( sceneName == "3-3" ) {
                return 3;
            }
            if ( sceneName == "3-4" ) {
                return 4;
            }
            if ( sceneName == "3-5" ) {
                return 3;
            }
            if ( sceneName == "3-6" ) {
                return 4;
            }
            if ( sceneName == "3-7" ) {
                return 3;
            }
            if ( sceneName == "3-8" ) {
                return 3;
            }
            if ( sceneName == "3-9" ) {
                return 5;
            }
            if ( sceneName == "4-1" ) {
                return 4;
            }
            if ( sceneName == "4-2" ) {
                return 3;
            }
            if ( sceneName == "4-3" ) {
                return 4;
            }
            if ( sceneName == "4-4" ) {
                return 3;
            }
            if ( sceneName == "4-5" ) {
                return 4;
            }
            if ( sceneName == "4-6" ) {
                return 4;
            }
            if ( sceneName == "4-7" ) {
                return 3;
            }
            if ( sceneName == "4-8" ) {
                return 4;
            }
            if ( sceneName == "4-9" ) {
                return 4;
            }
            if ( sceneName == "5-1" ) {
                return 3;
            }
            if ( sceneName == "5-2" ) {
                return 4;
            }
            if ( sceneName == "5-3" ) {
                return 4;
            }
            if ( sceneName == "5-4" ) {
                return 4;
            }
            if ( sceneName == "5-5" ) {
                return 4;
            }
            if ( sceneName == "5-6" ) {
                return 4;
            }
            if ( sceneName == "5-7" ) {
                return 3;
            }
            if ( sceneName == "5-8" ) {
                return 3;
            }
            if ( sceneName == "5-9" ) {
                return 4;
            }
            if ( sceneName == "6-1" ) {
                return 3;
            }
            if ( sceneName == "6-2" ) {
                return 4;
            }
            if ( sceneName == "6-3" ) {
                return 4;
            }
            if ( sceneName == "6-4" ) {
                return 3;
            }
            if ( sceneName == "6-5" ) {
                return 4;
            }
            if ( sceneName == "6-6" ) {
                return 3;
            }
            if ( sceneName == "6-7" ) {
                return 5;
            }
            if ( sceneName == "6-8" ) {
                return 4;
            }
            if ( sceneName == "6-9" ) {
                return 5;
            }
            if ( sceneName == "7-1" ) {
                return 3;
            }
            if ( sceneName == "7-2" ) {
                return 4;
            }
            if ( sceneName == "7-3" ) {
                return 4;
            }
            if ( sceneName == "7-4" ) {
                return 4;
            }
            if ( sceneName == "7-5" ) {
                return 3;
            }
            if ( sceneName == "7-6" ) {
                return 5;
            }
            if ( sceneName == "7-7" ) {
                return 3;
            }
            if ( sceneName == "7-8" ) {
                return 4;
            }
            if ( sceneName == "7-9" ) {
                return 3;
            }
            if ( sceneName == "8-1" ) {
                return 4;
            }
            if ( sceneName == "8-2" ) {
                return 4;
            }
            if ( sceneName == "8-3" ) {
                return 3;
            }
            if ( sceneName == "8-4" ) {
                return 4;
            }
            if ( sceneName == "8-5" ) {
                return 4;
            }
            if ( sceneName == "8-6" ) {
                return 4;
            }
            if ( sceneName == "8-7" ) {
                return 4;
            }
            if ( sceneName == "8-8" ) {
                return 5;
            }
            if ( sceneName == "8-9" ) {
                return 3;
            }
            if ( sceneName == "9-1" ) {
                return 4;
            }
            if ( sceneName == "9-2" ) {
                return 4;
            }
            if ( sceneName == "9-3" ) {
                return 3;
            }
            if ( sceneName == "9-4" ) {
                return 4;
            }
            if ( sceneName == "9-5" ) {
                return 4;
            }
            if ( sceneName == "9-6" ) {
                return 4;
            }
            if ( sceneName == "9-7" ) {
                return 3;
            }
            if ( sceneName == "9-8" ) {
                return 4;
            }
            if ( sceneName == "9-9" ) {
                return 5;
            }
            if ( sceneName == "10-1" ) {
                return 3;
            }
            if ( sceneName == "10-2" ) {
                return 3;
            }
            if ( sceneName == "10-3" ) {
                return 3;
            }
            if ( sceneName == "10-4" ) {
                return 3;
            }
            if ( sceneName == "10-5" ) {
                return 3;
            }
            if ( sceneName == "10-6" ) {
                return 3;
            }
            if ( sceneName == "10-7" ) {
                return 3;
            }
            if ( sceneName == "10-8" ) {
                return 3;
            }
            if ( sceneName == "10-9" ) {
                return 3;
            }
            if ( sceneName == "11-1" ) {
                return 5;
            }
            if ( sceneName == "11-2" ) {
                return 4;
            }
            if ( sceneName == "11-3" ) {
                return 3;
            }
            if ( sceneName == "11-4" ) {
                return 5;
            }
            if ( sceneName == "11-5" ) {
                return 4;
            }
            if ( sceneName == "11-6" ) {
                return 4;
            }
            if ( sceneName == "11-7" ) {
                return 4;
            }
            if ( sceneName == "11-8" ) {
                return 3;
            }
            if ( sceneName == "11-9" ) {
                return 4;
            }
            if ( sceneName == "12-1" ) {
                return 3;
            }
            if ( sceneName == "12-2" ) {
                return 4;
            }
            if ( sceneName == "12-3" ) {
                return 5;
            }
            if ( sceneName == "12-4" ) {
                return 4;
            }
            if ( sceneName == "12-5" ) {
                return 5;
            }
            if ( sceneName == "12-6" ) {
                return 4;
            }
            if ( sceneName == "12-7" ) {
                return 4;
            }
            if ( sceneName == "12-8" ) {
                return 3;
            }
            if ( sceneName == "12-9" ) {
                return 3;
            }
            if ( sceneName == "13-1" ) {
                return 3;
            }
            if ( sceneName == "13-2" ) {
                return 3;
            }
            if ( sceneName == "13-3" ) {
                return 4;
            }
            if ( sceneName == "13-4" ) {
                return 4;
            }
            if ( sceneName == "13-5" ) {
                return 5;
            }
            if ( sceneName == "13-6" ) {
                return 5;
            }
            if ( sceneName == "13-7" ) {
                return 4;
            }
            if ( sceneName == "13-8" ) {
                return 4;
            }
            if ( sceneName == "13-9" ) {
                return 3;
            }
            if ( sceneName == "14-1" ) {
                return 4;
            }
            if ( sceneName == "14-2" ) {
                return 4;
            }
            if ( sceneName == "14-3" ) {
                return 3;
            }
            if ( sceneName == "14-4" ) {
                return 4;
            }
            if ( sceneName == "14-5" ) {
                return 3;
            }
            if ( sceneName == "14-6" ) {
                return 5;
            }
            if ( sceneName == "14-7" ) {
                return 3;
            }
            if ( sceneName == "14-8" ) {
                return 4;
            }
            if ( sceneName == "14-9" ) {
                return 3;
            }
            if ( sceneName == "15-1" ) {
                return 3;
            }
            if ( sceneName == "15-2" ) {
                return 3;
            }
            if ( sceneName == "15-3" ) {
                return 4;
            }
            if ( sceneName == "15-4" ) {
                return 4;
            }
            if ( sceneName == "15-5" ) {
                return 3;
            }
            if ( sceneName == "15-6" ) {
                return 3;
            }
            if ( sceneName == "15-7" ) {
                return 4;
            }
            if ( sceneName == "15-8" ) {
                return 3;
            }
            if ( sceneName == "15-9" ) {
                return 3;
            }
        }
        // An unmatched scene name gives -1, and Start prints that value as par without checking
        // it.
        return -1;
    }
}
