/*
 * Sets up the score display for the loaded hole when its scene starts. It reads the current hole
 * from ObscuredPrefs and the mode from MySceneManager. Modes 1 and 5 load a saved par and show it,
 * and mode 5 also shows a per-level record. Modes 2 and 6 load a saved best time and hand it to
 * the TimeManager. Mode 3 gets par from MyConstants through GetHolePar and fills the par and
 * perfects labels according to FreePlayManager flags. Start finds every collaborator once, so
 * GetHolePar needs Start to have run first, because it reads the player found there.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Exposes parScore, currentHole and bestTime as public fields that Start fills once; the class
/// never updates them again after Start.
/// </summary>
public class ScoreManager : MonoBehaviour {

    /// <summary>
    /// Its gameMode selects which block of Start runs. It is looked up once in Start and read only
    /// there, so it must exist in the scene.
    /// </summary>
    MySceneManager msm;
    /// <summary>
    /// Only dereferenced in modes 2 and 6, where it receives the converted best time.
    /// </summary>
    TimeManager timMan;
    /// <summary>
    /// Found in Start and kept for GetHolePar, whose classicControls test dereferences it; calling
    /// GetHolePar before Start has assigned it would throw a null reference exception.
    /// </summary>
    PlayerController player;
    /// <summary>
    /// Only assigned in mode 3 and stays null in every other mode.
    /// </summary>
    FreePlayManager fpMan;

    /// <summary>
    /// Bound in modes 1, 3 and 5 to an object tagged ParUI or BoostParUI. The tag depends on the
    /// mode (1 or 5) or, in mode 3, on fpMan.classicModeOn.
    /// </summary>
    Text parText;
    /// <summary>
    /// Only bound in mode 5, to the object tagged BoostLevelRecordUI.
    /// </summary>
    Text recordText;
    /// <summary>
    /// Public so it can be assigned in the Inspector, but in mode 3 Start replaces this and
    /// perfectsRecordText with the Text objects found under Canvas.
    /// </summary>
    public Text perfectsText;
    public Text perfectsRecordText;
    /// <summary>
    /// Same RGB as colorGold, about (1, 0.855, 0.290), with alpha 150/255, about 0.588. The
    /// divisions turn 0 to 255 channel values into Unity's 0 to 1 range. Because these are public
    /// serialized fields, values saved in the Inspector take the place of these initialisers.
    /// </summary>
    public Color colorFadedGold = new Color(1f,218f/255f,74f/255f, 150f/255f);
    /// <summary>
    /// Fully opaque, because the three-argument Color constructor sets alpha to 1.
    /// </summary>
    public Color colorGold = new Color(1f,218f/255f,74f/255f);
    
    public int score;
    /// <summary>
    /// Set in modes 1, 5 and 3. In modes 1 and 5 a hole number outside 1 to 9 matches no branch, so
    /// it keeps its earlier value (0 unless serialized otherwise).
    /// </summary>
    public int parScore;
    /// <summary>
    /// Read from currentHolePref in every mode, but only used to pick a saved key in modes 1, 2, 5
    /// and 6.
    /// </summary>
    public int currentHole;
    /// <summary>
    /// Only loaded in modes 2 and 6, from bestTimeNPref for hole N. Like parScore, it is left
    /// unchanged when the hole number is outside 1 to 9.
    /// </summary>
    public float bestTime;

    /// <summary>
    /// Runs once when the component starts. The three mode tests are separate if statements, but
    /// the sets {1,5}, {2,6} and {3} do not overlap, so at most one block runs. Any other mode
    /// value leaves every label and field except currentHole untouched.
    /// </summary>
    void Start () {

        // These lookups come first because every later block reads msm, and the mode 2 and 6 block
        // and GetHolePar need timMan and player.
        msm = FindObjectOfType<MySceneManager>();
        timMan = FindObjectOfType<TimeManager>();
        player = FindObjectOfType<PlayerController>();

        // Read before the mode tests because modes 1, 2, 5 and 6 key their saved values by this
        // hole number.
        currentHole = ObscuredPrefs.GetInt( "currentHolePref" );

        // Modes 1 and 5 share the saved-par lookup. They differ only in which par label they write
        // and in mode 5's extra record label.
        if ( msm.gameMode == 1 || msm.gameMode == 5 ) {
            // Each hole number N from 1 to 9 maps to the key parNPref; for example, currentHole 4
            // reads par4Pref.
            if ( currentHole == 1 ) {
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

            // Mode 1 writes to ParUI and mode 5 to BoostParUI. FindWithTag returns null when no
            // active object has the tag, so the scene must contain the matching one or
            // GetComponent throws.
            if ( msm.gameMode == 1 ) {
                parText = GameObject.FindWithTag( "ParUI" ).GetComponent<Text>();
            }
            else {
                parText = GameObject.FindWithTag( "BoostParUI" ).GetComponent<Text>();
            }

            // Written for both modes 1 and 5, before the mode 5 record step below.
            parText.text = parScore.ToString();

            // Mode 5 also shows a per-level record, keyed by the active scene's name rather than
            // by currentHole.
            if ( msm.gameMode == 5 ) {

                recordText = GameObject.FindWithTag( "BoostLevelRecordUI" ).GetComponent<Text>();

                // Because the key comes from the scene name, two scenes that share a currentHole
                // value still keep separate records.
                string thisLevel = SceneManager.GetActiveScene().name;

                // HasKey is checked first so that a level with no stored record shows an empty
                // label instead of a number. For a scene named 2-3 the key is boostBest2-3.
                if ( ObscuredPrefs.HasKey( "boostBest" + thisLevel ) ) {
                    recordText.text =  ObscuredPrefs.GetInt( "boostBest" + thisLevel ).ToString();
                }
                else {
                    // Clears whatever text the label carried from the scene.
                    recordText.text = string.Empty;
                }
            }
        }



        // Modes 2 and 6 use no par. They load the hole's saved best time and pass it to the
        // TimeManager instead of writing any Text here.
        if ( msm.gameMode == 2 || msm.gameMode == 6 ) {

            // Same hole mapping as the par block, with keys bestTime1Pref to bestTime9Pref; for
            // example, currentHole 7 reads bestTime7Pref.
            if ( currentHole == 1 ) {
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

            // bestTime goes through timMan.FloatTimeToHundreths and the result is stored as
            // timMan.startingBest. If the hole number was out of range, the value passed is
            // whatever bestTime held before.
            timMan.startingBest = timMan.FloatTimeToHundreths( bestTime );

        }


        // Mode 3 ignores currentHole and the saved par keys. Par comes from the constants through
        // GetHolePar, and what is displayed depends on FreePlayManager flags.
        if (msm.gameMode == 3) {
            // Only searched for in this mode; if none exists, the classicModeOn read below throws.
            fpMan = FindObjectOfType<FreePlayManager>();
            string thisHole = SceneManager.GetActiveScene().name;

            // Uses the active scene's name, so par follows the loaded scene. A name GetHolePar
            // does not list yields -1.
            parScore = GetHolePar( thisHole );

            // The label choice here follows fpMan.classicModeOn, while the par table inside
            // GetHolePar follows player.classicControls, so the two decisions read flags on
            // different objects.
            if ( fpMan.classicModeOn ) {
                parText = GameObject.FindWithTag( "ParUI" ).GetComponent<Text>();
            }
            else {
                parText = GameObject.FindWithTag( "BoostParUI" ).GetComponent<Text>();
            }

            // With chillOn set, the par label is blanked, although parScore has still been
            // assigned above.
            if ( !fpMan.chillOn ) {
                parText.text = parScore.ToString();
            } else {
                parText.text = string.Empty;
            }

            // Found by hierarchy path under an object named Canvas, which replaces any values
            // assigned to these public fields in the Inspector. Both paths must exist or
            // GetComponent is called on null.
            perfectsText = GameObject.Find("Canvas/PerfectsUI").GetComponent<Text>();
            perfectsRecordText = GameObject.Find("Canvas/PerfectsRecordUI").GetComponent<Text>();
            // Perfects show only outside chill, and only once at least one perfect is counted.
            // With perfectCount 0 both labels are blank even if perfectRecord is non-zero; with
            // count 3 and record 5 they show 3 and 5.
            if ( !fpMan.chillOn ) {
                if ( fpMan.perfectCount == 0 ) {
                    perfectsText.text = string.Empty;
                    perfectsRecordText.text = string.Empty;
                }
                else {
                    // Both numbers are copied from fpMan as they are at Start; nothing in this
                    // class refreshes them later.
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
    /// Returns the par for a scene named W-H, with W from 1 to 15 and H from 1 to 9, which is 135
    /// names per table. The player's classicControls flag picks between the parW_H constants and
    /// the parW_HB constants. Names are compared with C# string equality, which is ordinal and
    /// case-sensitive, so only exact matches count. Anything else, including null, 16-1 or 1-10,
    /// falls through to -1.
    /// </summary>
    public int GetHolePar( string sceneName ) {
        // Each check is a separate if that returns at once, so the first equal name wins. Order
        // does not change the result because every listed name is distinct.
        if ( player.classicControls ) {
            // Example: with classicControls true, scene 1-1 returns MyConstants.par1_1.
            if ( sceneName == "1-1" ) {
                return MyConstants.par1_1;
            }
            if ( sceneName == "1-2" ) {
                return MyConstants.par1_2;
            }
            if ( sceneName == "1-3" ) {
                return MyConstants.par1_3;
            }
            if ( sceneName == "1-4" ) {
                return MyConstants.par1_4;
            }
            if ( sceneName == "1-5" ) {
                return MyConstants.par1_5;
            }
            if ( sceneName == "1-6" ) {
                return MyConstants.par1_6;
            }
            if ( sceneName == "1-7" ) {
                return MyConstants.par1_7;
            }
            if ( sceneName == "1-8" ) {
                return MyConstants.par1_8;
            }
            if ( sceneName == "1-9" ) {
                return MyConstants.par1_9;
            }
            // World 2 follows the same pattern. Each constant name mirrors the scene name with the
            // dash turned into an underscore.
            if ( sceneName == "2-1" ) {
                return MyConstants.par2_1;
            }
            if ( sceneName == "2-2" ) {
                return MyConstants.par2_2;
            }
            if ( sceneName == "2-3" ) {
                return MyConstants.par2_3;
            }
            if ( sceneName == "2-4" ) {
                return MyConstants.par2_4;
            }
            if ( sceneName == "2-5" ) {
                return MyConstants.par2_5;
            }
            if ( sceneName == "2-6" ) {
                return MyConstants.par2_6;
            }
            if ( sceneName == "2-7" ) {
                return MyConstants.par2_7;
            }
            if ( sceneName == "2-8" ) {
                return MyConstants.par2_8;
            }
            if ( sceneName == "2-9" ) {
                return MyConstants.par2_9;
            }
            if ( sceneName == "3-1" ) {
                return MyConstants.par3_1;
            }
            if ( sceneName == "3-2" ) {
                return MyConstants.par3_2;
            }
            if ( sceneName == "3-3" ) {
                return MyConstants.par3_3;
            }
            if ( sceneName == "3-4" ) {
                return MyConstants.par3_4;
            }
            if ( sceneName == "3-5" ) {
                return MyConstants.par3_5;
            }
            if ( sceneName == "3-6" ) {
                return MyConstants.par3_6;
            }
            if ( sceneName == "3-7" ) {
                return MyConstants.par3_7;
            }
            if ( sceneName == "3-8" ) {
                return MyConstants.par3_8;
            }
            if ( sceneName == "3-9" ) {
                return MyConstants.par3_9;
            }
            if ( sceneName == "4-1" ) {
                return MyConstants.par4_1;
            }
            if ( sceneName == "4-2" ) {
                return MyConstants.par4_2;
            }
            if ( sceneName == "4-3" ) {
                return MyConstants.par4_3;
            }
            if ( sceneName == "4-4" ) {
                return MyConstants.par4_4;
            }
            if ( sceneName == "4-5" ) {
                return MyConstants.par4_5;
            }
            if ( sceneName == "4-6" ) {
                return MyConstants.par4_6;
            }
            if ( sceneName == "4-7" ) {
                return MyConstants.par4_7;
            }
            if ( sceneName == "4-8" ) {
                return MyConstants.par4_8;
            }
            if ( sceneName == "4-9" ) {
                return MyConstants.par4_9;
            }
            if ( sceneName == "5-1" ) {
                return MyConstants.par5_1;
            }
            if ( sceneName == "5-2" ) {
                return MyConstants.par5_2;
            }
            if ( sceneName == "5-3" ) {
                return MyConstants.par5_3;
            }
            if ( sceneName == "5-4" ) {
                return MyConstants.par5_4;
            }
            if ( sceneName == "5-5" ) {
                return MyConstants.par5_5;
            }
            if ( sceneName == "5-6" ) {
                return MyConstants.par5_6;
            }
            if ( sceneName == "5-7" ) {
                return MyConstants.par5_7;
            }
            if ( sceneName == "5-8" ) {
                return MyConstants.par5_8;
            }
            if ( sceneName == "5-9" ) {
                return MyConstants.par5_9;
            }
            if ( sceneName == "6-1" ) {
                return MyConstants.par6_1;
            }
            if ( sceneName == "6-2" ) {
                return MyConstants.par6_2;
            }
            if ( sceneName == "6-3" ) {
                return MyConstants.par6_3;
            }
            if ( sceneName == "6-4" ) {
                return MyConstants.par6_4;
            }
            if ( sceneName == "6-5" ) {
                return MyConstants.par6_5;
            }
            if ( sceneName == "6-6" ) {
                return MyConstants.par6_6;
            }
            if ( sceneName == "6-7" ) {
                return MyConstants.par6_7;
            }
            if ( sceneName == "6-8" ) {
                return MyConstants.par6_8;
            }
            if ( sceneName == "6-9" ) {
                return MyConstants.par6_9;
            }
            if ( sceneName == "7-1" ) {
                return MyConstants.par7_1;
            }
            if ( sceneName == "7-2" ) {
                return MyConstants.par7_2;
            }
            if ( sceneName == "7-3" ) {
                return MyConstants.par7_3;
            }
            if ( sceneName == "7-4" ) {
                return MyConstants.par7_4;
            }
            if ( sceneName == "7-5" ) {
                return MyConstants.par7_5;
            }
            if ( sceneName == "7-6" ) {
                return MyConstants.par7_6;
            }
            if ( sceneName == "7-7" ) {
                return MyConstants.par7_7;
            }
            if ( sceneName == "7-8" ) {
                return MyConstants.par7_8;
            }
            if ( sceneName == "7-9" ) {
                return MyConstants.par7_9;
            }
            if ( sceneName == "8-1" ) {
                return MyConstants.par8_1;
            }
            if ( sceneName == "8-2" ) {
                return MyConstants.par8_2;
            }
            if ( sceneName == "8-3" ) {
                return MyConstants.par8_3;
            }
            if ( sceneName == "8-4" ) {
                return MyConstants.par8_4;
            }
            if ( sceneName == "8-5" ) {
                return MyConstants.par8_5;
            }
            if ( sceneName == "8-6" ) {
                return MyConstants.par8_6;
            }
            if ( sceneName == "8-7" ) {
                return MyConstants.par8_7;
            }
            if ( sceneName == "8-8" ) {
                return MyConstants.par8_8;
            }
            if ( sceneName == "8-9" ) {
                return MyConstants.par8_9;
            }
            if ( sceneName == "9-1" ) {
                return MyConstants.par9_1;
            }
            if ( sceneName == "9-2" ) {
                return MyConstants.par9_2;
            }
            if ( sceneName == "9-3" ) {
                return MyConstants.par9_3;
            }
            if ( sceneName == "9-4" ) {
                return MyConstants.par9_4;
            }
            if ( sceneName == "9-5" ) {
                return MyConstants.par9_5;
            }
            if ( sceneName == "9-6" ) {
                return MyConstants.par9_6;
            }
            if ( sceneName == "9-7" ) {
                return MyConstants.par9_7;
            }
            if ( sceneName == "9-8" ) {
                return MyConstants.par9_8;
            }
            if ( sceneName == "9-9" ) {
                return MyConstants.par9_9;
            }
            // From world 10 on, the prefixes have two digits, so 10-1 maps to par10_1. The
            // comparison is a whole-string match, so 10-1 never matches 1-1.
            if ( sceneName == "10-1" ) {
                return MyConstants.par10_1;
            }
            if ( sceneName == "10-2" ) {
                return MyConstants.par10_2;
            }
            if ( sceneName == "10-3" ) {
                return MyConstants.par10_3;
            }
            if ( sceneName == "10-4" ) {
                return MyConstants.par10_4;
            }
            if ( sceneName == "10-5" ) {
                return MyConstants.par10_5;
            }
            if ( sceneName == "10-6" ) {
                return MyConstants.par10_6;
            }
            if ( sceneName == "10-7" ) {
                return MyConstants.par10_7;
            }
            if ( sceneName == "10-8" ) {
                return MyConstants.par10_8;
            }
            if ( sceneName == "10-9" ) {
                return MyConstants.par10_9;
            }
            if ( sceneName == "11-1" ) {
                return MyConstants.par11_1;
            }
            if ( sceneName == "11-2" ) {
                return MyConstants.par11_2;
            }
            if ( sceneName == "11-3" ) {
                return MyConstants.par11_3;
            }
            if ( sceneName == "11-4" ) {
                return MyConstants.par11_4;
            }
            if ( sceneName == "11-5" ) {
                return MyConstants.par11_5;
            }
            if ( sceneName == "11-6" ) {
                return MyConstants.par11_6;
            }
            if ( sceneName == "11-7" ) {
                return MyConstants.par11_7;
            }
            if ( sceneName == "11-8" ) {
                return MyConstants.par11_8;
            }
            if ( sceneName == "11-9" ) {
                return MyConstants.par11_9;
            }
            if ( sceneName == "12-1" ) {
                return MyConstants.par12_1;
            }
            if ( sceneName == "12-2" ) {
                return MyConstants.par12_2;
            }
            if ( sceneName == "12-3" ) {
                return MyConstants.par12_3;
            }
            if ( sceneName == "12-4" ) {
                return MyConstants.par12_4;
            }
            if ( sceneName == "12-5" ) {
                return MyConstants.par12_5;
            }
            if ( sceneName == "12-6" ) {
                return MyConstants.par12_6;
            }
            if ( sceneName == "12-7" ) {
                return MyConstants.par12_7;
            }
            if ( sceneName == "12-8" ) {
                return MyConstants.par12_8;
            }
            if ( sceneName == "12-9" ) {
                return MyConstants.par12_9;
            }
            if ( sceneName == "13-1" ) {
                return MyConstants.par13_1;
            }
            if ( sceneName == "13-2" ) {
                return MyConstants.par13_2;
            }
            if ( sceneName == "13-3" ) {
                return MyConstants.par13_3;
            }
            if ( sceneName == "13-4" ) {
                return MyConstants.par13_4;
            }
            if ( sceneName == "13-5" ) {
                return MyConstants.par13_5;
            }
            if ( sceneName == "13-6" ) {
                return MyConstants.par13_6;
            }
            if ( sceneName == "13-7" ) {
                return MyConstants.par13_7;
            }
            if ( sceneName == "13-8" ) {
                return MyConstants.par13_8;
            }
            if ( sceneName == "13-9" ) {
                return MyConstants.par13_9;
            }
            if ( sceneName == "14-1" ) {
                return MyConstants.par14_1;
            }
            if ( sceneName == "14-2" ) {
                return MyConstants.par14_2;
            }
            if ( sceneName == "14-3" ) {
                return MyConstants.par14_3;
            }
            if ( sceneName == "14-4" ) {
                return MyConstants.par14_4;
            }
            if ( sceneName == "14-5" ) {
                return MyConstants.par14_5;
            }
            if ( sceneName == "14-6" ) {
                return MyConstants.par14_6;
            }
            if ( sceneName == "14-7" ) {
                return MyConstants.par14_7;
            }
            if ( sceneName == "14-8" ) {
                return MyConstants.par14_8;
            }
            if ( sceneName == "14-9" ) {
                return MyConstants.par14_9;
            }
            if ( sceneName == "15-1" ) {
                return MyConstants.par15_1;
            }
            if ( sceneName == "15-2" ) {
                return MyConstants.par15_2;
            }
            if ( sceneName == "15-3" ) {
                return MyConstants.par15_3;
            }
            if ( sceneName == "15-4" ) {
                return MyConstants.par15_4;
            }
            if ( sceneName == "15-5" ) {
                return MyConstants.par15_5;
            }
            if ( sceneName == "15-6" ) {
                return MyConstants.par15_6;
            }
            if ( sceneName == "15-7" ) {
                return MyConstants.par15_7;
            }
            if ( sceneName == "15-8" ) {
                return MyConstants.par15_8;
            }
            if ( sceneName == "15-9" ) {
                return MyConstants.par15_9;
            }
        } else if ( !player.classicControls ) {
            // Example: with classicControls false, scene 1-1 returns par1_1B, and likewise 4-7
            // returns par4_7B rather than par4_7.
            if ( sceneName == "1-1" ) {
                return MyConstants.par1_1B;
            }
            if ( sceneName == "1-2" ) {
                return MyConstants.par1_2B;
            }
            if ( sceneName == "1-3" ) {
                return MyConstants.par1_3B;
            }
            if ( sceneName == "1-4" ) {
                return MyConstants.par1_4B;
            }
            if ( sceneName == "1-5" ) {
                return MyConstants.par1_5B;
            }
            if ( sceneName == "1-6" ) {
                return MyConstants.par1_6B;
            }
            if ( sceneName == "1-7" ) {
                return MyConstants.par1_7B;
            }
            if ( sceneName == "1-8" ) {
                return MyConstants.par1_8B;
            }
            if ( sceneName == "1-9" ) {
                return MyConstants.par1_9B;
            }
            if ( sceneName == "2-1" ) {
                return MyConstants.par2_1B;
            }
            if ( sceneName == "2-2" ) {
                return MyConstants.par2_2B;
            }
            if ( sceneName == "2-3" ) {
                return MyConstants.par2_3B;
            }
            if ( sceneName == "2-4" ) {
                return MyConstants.par2_4B;
            }
            if ( sceneName == "2-5" ) {
                return MyConstants.par2_5B;
            }
            if ( sceneName == "2-6" ) {
                return MyConstants.par2_6B;
            }
            if ( sceneName == "2-7" ) {
                return MyConstants.par2_7B;
            }
            if ( sceneName == "2-8" ) {
                return MyConstants.par2_8B;
            }
            if ( sceneName == "2-9" ) {
                return MyConstants.par2_9B;
            }
            if ( sceneName == "3-1" ) {
                return MyConstants.par3_1B;
            }
            if ( sceneName == "3-2" ) {
                return MyConstants.par3_2B;
            }
            if ( sceneName == "3-3" ) {
                return MyConstants.par3_3B;
            }
            if ( sceneName == "3-4" ) {
                return MyConstants.par3_4B;
            }
            if ( sceneName == "3-5" ) {
                return MyConstants.par3_5B;
            }
            if ( sceneName == "3-6" ) {
                return MyConstants.par3_6B;
            }
            if ( sceneName == "3-7" ) {
                return MyConstants.par3_7B;
            }
            if ( sceneName == "3-8" ) {
                return MyConstants.par3_8B;
            }
            if ( sceneName == "3-9" ) {
                return MyConstants.par3_9B;
            }
            if ( sceneName == "4-1" ) {
                return MyConstants.par4_1B;
            }
            if ( sceneName == "4-2" ) {
                return MyConstants.par4_2B;
            }
            if ( sceneName == "4-3" ) {
                return MyConstants.par4_3B;
            }
            if ( sceneName == "4-4" ) {
                return MyConstants.par4_4B;
            }
            if ( sceneName == "4-5" ) {
                return MyConstants.par4_5B;
            }
            if ( sceneName == "4-6" ) {
                return MyConstants.par4_6B;
            }
            if ( sceneName == "4-7" ) {
                return MyConstants.par4_7B;
            }
            if ( sceneName == "4-8" ) {
                return MyConstants.par4_8B;
            }
            if ( sceneName == "4-9" ) {
                return MyConstants.par4_9B;
            }
            if ( sceneName == "5-1" ) {
                return MyConstants.par5_1B;
            }
            if ( sceneName == "5-2" ) {
                return MyConstants.par5_2B;
            }
            if ( sceneName == "5-3" ) {
                return MyConstants.par5_3B;
            }
            if ( sceneName == "5-4" ) {
                return MyConstants.par5_4B;
            }
            if ( sceneName == "5-5" ) {
                return MyConstants.par5_5B;
            }
            if ( sceneName == "5-6" ) {
                return MyConstants.par5_6B;
            }
            if ( sceneName == "5-7" ) {
                return MyConstants.par5_7B;
            }
            if ( sceneName == "5-8" ) {
                return MyConstants.par5_8B;
            }
            if ( sceneName == "5-9" ) {
                return MyConstants.par5_9B;
            }
            if ( sceneName == "6-1" ) {
                return MyConstants.par6_1B;
            }
            if ( sceneName == "6-2" ) {
                return MyConstants.par6_2B;
            }
            if ( sceneName == "6-3" ) {
                return MyConstants.par6_3B;
            }
            if ( sceneName == "6-4" ) {
                return MyConstants.par6_4B;
            }
            if ( sceneName == "6-5" ) {
                return MyConstants.par6_5B;
            }
            if ( sceneName == "6-6" ) {
                return MyConstants.par6_6B;
            }
            if ( sceneName == "6-7" ) {
                return MyConstants.par6_7B;
            }
            if ( sceneName == "6-8" ) {
                return MyConstants.par6_8B;
            }
            if ( sceneName == "6-9" ) {
                return MyConstants.par6_9B;
            }
            if ( sceneName == "7-1" ) {
                return MyConstants.par7_1B;
            }
            if ( sceneName == "7-2" ) {
                return MyConstants.par7_2B;
            }
            if ( sceneName == "7-3" ) {
                return MyConstants.par7_3B;
            }
            if ( sceneName == "7-4" ) {
                return MyConstants.par7_4B;
            }
            if ( sceneName == "7-5" ) {
                return MyConstants.par7_5B;
            }
            if ( sceneName == "7-6" ) {
                return MyConstants.par7_6B;
            }
            if ( sceneName == "7-7" ) {
                return MyConstants.par7_7B;
            }
            if ( sceneName == "7-8" ) {
                return MyConstants.par7_8B;
            }
            if ( sceneName == "7-9" ) {
                return MyConstants.par7_9B;
            }
            if ( sceneName == "8-1" ) {
                return MyConstants.par8_1B;
            }
            if ( sceneName == "8-2" ) {
                return MyConstants.par8_2B;
            }
            if ( sceneName == "8-3" ) {
                return MyConstants.par8_3B;
            }
            if ( sceneName == "8-4" ) {
                return MyConstants.par8_4B;
            }
            if ( sceneName == "8-5" ) {
                return MyConstants.par8_5B;
            }
            if ( sceneName == "8-6" ) {
                return MyConstants.par8_6B;
            }
            if ( sceneName == "8-7" ) {
                return MyConstants.par8_7B;
            }
            if ( sceneName == "8-8" ) {
                return MyConstants.par8_8B;
            }
            if ( sceneName == "8-9" ) {
                return MyConstants.par8_9B;
            }
            if ( sceneName == "9-1" ) {
                return MyConstants.par9_1B;
            }
            if ( sceneName == "9-2" ) {
                return MyConstants.par9_2B;
            }
            if ( sceneName == "9-3" ) {
                return MyConstants.par9_3B;
            }
            if ( sceneName == "9-4" ) {
                return MyConstants.par9_4B;
            }
            if ( sceneName == "9-5" ) {
                return MyConstants.par9_5B;
            }
            if ( sceneName == "9-6" ) {
                return MyConstants.par9_6B;
            }
            if ( sceneName == "9-7" ) {
                return MyConstants.par9_7B;
            }
            if ( sceneName == "9-8" ) {
                return MyConstants.par9_8B;
            }
            if ( sceneName == "9-9" ) {
                return MyConstants.par9_9B;
            }
            if ( sceneName == "10-1" ) {
                return MyConstants.par10_1B;
            }
            if ( sceneName == "10-2" ) {
                return MyConstants.par10_2B;
            }
            if ( sceneName == "10-3" ) {
                return MyConstants.par10_3B;
            }
            if ( sceneName == "10-4" ) {
                return MyConstants.par10_4B;
            }
            if ( sceneName == "10-5" ) {
                return MyConstants.par10_5B;
            }
            if ( sceneName == "10-6" ) {
                return MyConstants.par10_6B;
            }
            if ( sceneName == "10-7" ) {
                return MyConstants.par10_7B;
            }
            if ( sceneName == "10-8" ) {
                return MyConstants.par10_8B;
            }
            if ( sceneName == "10-9" ) {
                return MyConstants.par10_9B;
            }
            if ( sceneName == "11-1" ) {
                return MyConstants.par11_1B;
            }
            if ( sceneName == "11-2" ) {
                return MyConstants.par11_2B;
            }
            if ( sceneName == "11-3" ) {
                return MyConstants.par11_3B;
            }
            if ( sceneName == "11-4" ) {
                return MyConstants.par11_4B;
            }
            if ( sceneName == "11-5" ) {
                return MyConstants.par11_5B;
            }
            if ( sceneName == "11-6" ) {
                return MyConstants.par11_6B;
            }
            if ( sceneName == "11-7" ) {
                return MyConstants.par11_7B;
            }
            if ( sceneName == "11-8" ) {
                return MyConstants.par11_8B;
            }
            if ( sceneName == "11-9" ) {
                return MyConstants.par11_9B;
            }
            if ( sceneName == "12-1" ) {
                return MyConstants.par12_1B;
            }
            if ( sceneName == "12-2" ) {
                return MyConstants.par12_2B;
            }
            if ( sceneName == "12-3" ) {
                return MyConstants.par12_3B;
            }
            if ( sceneName == "12-4" ) {
                return MyConstants.par12_4B;
            }
            if ( sceneName == "12-5" ) {
                return MyConstants.par12_5B;
            }
            if ( sceneName == "12-6" ) {
                return MyConstants.par12_6B;
            }
            if ( sceneName == "12-7" ) {
                return MyConstants.par12_7B;
            }
            if ( sceneName == "12-8" ) {
                return MyConstants.par12_8B;
            }
            if ( sceneName == "12-9" ) {
                return MyConstants.par12_9B;
            }
            if ( sceneName == "13-1" ) {
                return MyConstants.par13_1B;
            }
            if ( sceneName == "13-2" ) {
                return MyConstants.par13_2B;
            }
            if ( sceneName == "13-3" ) {
                return MyConstants.par13_3B;
            }
            if ( sceneName == "13-4" ) {
                return MyConstants.par13_4B;
            }
            if ( sceneName == "13-5" ) {
                return MyConstants.par13_5B;
            }
            if ( sceneName == "13-6" ) {
                return MyConstants.par13_6B;
            }
            if ( sceneName == "13-7" ) {
                return MyConstants.par13_7B;
            }
            if ( sceneName == "13-8" ) {
                return MyConstants.par13_8B;
            }
            if ( sceneName == "13-9" ) {
                return MyConstants.par13_9B;
            }
            if ( sceneName == "14-1" ) {
                return MyConstants.par14_1B;
            }
            if ( sceneName == "14-2" ) {
                return MyConstants.par14_2B;
            }
            if ( sceneName == "14-3" ) {
                return MyConstants.par14_3B;
            }
            if ( sceneName == "14-4" ) {
                return MyConstants.par14_4B;
            }
            if ( sceneName == "14-5" ) {
                return MyConstants.par14_5B;
            }
            if ( sceneName == "14-6" ) {
                return MyConstants.par14_6B;
            }
            if ( sceneName == "14-7" ) {
                return MyConstants.par14_7B;
            }
            if ( sceneName == "14-8" ) {
                return MyConstants.par14_8B;
            }
            if ( sceneName == "14-9" ) {
                return MyConstants.par14_9B;
            }
            // World 15 is the last one listed in either table, so a scene from a world past 15
            // needs entries in both branches or it gets -1.
            if ( sceneName == "15-1" ) {
                return MyConstants.par15_1B;
            }
            if ( sceneName == "15-2" ) {
                return MyConstants.par15_2B;
            }
            if ( sceneName == "15-3" ) {
                return MyConstants.par15_3B;
            }
            if ( sceneName == "15-4" ) {
                return MyConstants.par15_4B;
            }
            if ( sceneName == "15-5" ) {
                return MyConstants.par15_5B;
            }
            if ( sceneName == "15-6" ) {
                return MyConstants.par15_6B;
            }
            if ( sceneName == "15-7" ) {
                return MyConstants.par15_7B;
            }
            if ( sceneName == "15-8" ) {
                return MyConstants.par15_8B;
            }
            if ( sceneName == "15-9" ) {
                return MyConstants.par15_9B;
            }
        }
        // Reached for any name not listed in the chosen table. In mode 3, Start stores this as
        // parScore and, outside chill, shows -1 in the par label.
        return -1;
    }
}
