using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// Holds the player's look choices as 1-based indices from 1 to 15, loads them from ObscuredPrefs
/// in Start and writes them back on every step change. Each index picks the matching numbered field
/// on ThemeData.
/// </summary>
public class ThemeManager : MonoBehaviour      //Script for setting sprites for themes and patterns
{
    ThemeData td;					// object of ThemeData script
    UnlockManager um;				// object of UnlockManager script

    public Sprite currentPattern;	// Sprite for setting patterns

    public Color currentBall;            //Color for setting ball color
    public Color currentTrail;            //Color for setting trail color
    public Color currentSplash;            //Color for setting splash color

    public int currentPatternNum;
    public int currentBallNum;
    public int currentTrailNum;
    public int currentSplashNum;

    public int currentTheme;     //Current theme index
    public int maxThemes;		//Maximum unlocked themes

    public static ThemeManager instance = null;   //Singleton instance

    public bool randomFX;                       //Switch for randomizing Patterns & FX for each new level (toggled in settings)
    public Sprite randomUnlockedPattern;		//Chooses random pattern for each new level

    /// <summary>
    /// Runs before any Start, so randomFX is loaded before other scripts can read it. A duplicate
    /// is destroyed here but the rest of Awake still runs for it.
    /// </summary>
    void Awake()
    {                                           //Ensures that only one instance of this object exists: in short, it finds the only one in the scene
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        DontDestroyOnLoad(gameObject);          //Makes instance not destroyed on scene changes

        // A missing key means the setting was never saved, so random FX starts off.
        if (ObscuredPrefs.HasKey("randomFX"))      { randomFX = ObscuredPrefs.GetBool("randomFX");  }
        else                                       { randomFX = false; }
    }

    void Start()
    {
        // Both lookups must run before GetMaxThemes and the Set methods, which dereference um and
        // td.
        td = FindObjectOfType<ThemeData>();             //Finds ThemeData script and the UnlockManager script
        um = FindObjectOfType<UnlockManager>();

        currentTheme = GetCurrentTheme();                  //Finds the current theme
        maxThemes = GetMaxThemes();                         //Finds the maximum unlocked themes

        // Each getter writes 1 when its key is missing, so after Start all five keys exist in
        // prefs.
        currentPatternNum = GetPattern();                          //Finds current theme colors
        currentBallNum = GetBall();
        currentTrailNum = GetTrail();
        currentSplashNum = GetSplash();

        // SetTheme runs first and then the four single setters overwrite its values, so a pattern,
        // ball, trail or splash picked on its own wins over the theme. Swapping the order would
        // make the theme hide those picks.
        SetTheme();                                         //Sets the current theme
        SetPattern();
        SetBall();
        SetTrail();
        SetSplash();


        // Gives randomUnlockedPattern a value before RandomizePattern is first called.
        randomUnlockedPattern = td.pattern1;                //Sets first pattern to prevent crash on each new level
    }
    public void RandomizePattern()                   //Selects random pattern from the unlocked patterns (for randomFX feature)
    {
        // The int overload of Random.Range excludes the upper bound, so this yields 1 to
        // maxThemes. With maxThemes 4 it draws 1, 2, 3 or 4. If maxThemes is 0 it returns 1.
        int randomPattern = Random.Range(1, maxThemes + 1);                     //Gets random number between 1 and max unlocked patterns
        if (randomPattern == 1)
        {
            randomUnlockedPattern = td.pattern1;
        }
        else if (randomPattern == 2)
        {
            randomUnlockedPattern = td.pattern2;
        }
        else if (randomPattern == 3)
        {
            randomUnlockedPattern = td.pattern3;
        }
        else if (randomPattern == 4)
        {
            randomUnlockedPattern = td.pattern4;
        }
        else if (randomPattern == 5)
        {
            randomUnlockedPattern = td.pattern5;
        }
        else if (randomPattern == 6)
        {
            randomUnlockedPattern = td.pattern6;
        }
        else if (randomPattern == 7)
        {
            randomUnlockedPattern = td.pattern7;
        }
        else if (randomPattern == 8)
        {
            randomUnlockedPattern = td.pattern8;
        }
        else if (randomPattern == 9)
        {
            randomUnlockedPattern = td.pattern9;
        }
        else if (randomPattern == 10)
        {
            randomUnlockedPattern = td.pattern10;
        }
        else if (randomPattern == 11)
        {
            randomUnlockedPattern = td.pattern11;
        }
        else if (randomPattern == 12)
        {
            randomUnlockedPattern = td.pattern12;
        }
        else if (randomPattern == 13)
        {
            randomUnlockedPattern = td.pattern13;
        }
        else if (randomPattern == 14)
        {
            randomUnlockedPattern = td.pattern14;
        }
        else if (randomPattern == 15)
        {
            randomUnlockedPattern = td.pattern15;
        }
    }

    /// <summary>
    /// Reads the saved pattern index. On first run it stores and returns 1. Nothing here checks
    /// that a stored value lies in 1 to 15.
    /// </summary>
    public int GetPattern()
    {
        int currentPat;

        if (ObscuredPrefs.HasKey("patternPref"))
        {                                                        //Grabs pattern if it exists
            currentPat = ObscuredPrefs.GetInt("patternPref");
        }
        else
        {
            ObscuredPrefs.SetInt("patternPref", 1);              //Otherwise, it sets pattern and grabs it
            currentPat = ObscuredPrefs.GetInt("patternPref");
        }
        return currentPat;
    }

    public int GetBall()
    {
        int currentCol;

        if (ObscuredPrefs.HasKey("ballPref"))                        //Grabs color if it exists
        {
            
            currentCol = ObscuredPrefs.GetInt("ballPref");
        }
        else
        {
            ObscuredPrefs.SetInt("ballPref", 1);                       //Otherwise, it sets and grabs it
            currentCol = ObscuredPrefs.GetInt("ballPref");
        }
        return currentCol;
    }

    public int GetTrail()
    {
        int currentTr;

        if (ObscuredPrefs.HasKey("trailPref"))                        //Grabs color if it exists
        {

            currentTr = ObscuredPrefs.GetInt("trailPref");
        }
        else
        {
            ObscuredPrefs.SetInt("trailPref", 1);                       //Otherwise, it sets and grabs it
            currentTr = ObscuredPrefs.GetInt("trailPref");
        }
        return currentTr;
    }

    public int GetSplash()
    {
        int currentSp;

        if (ObscuredPrefs.HasKey("splashPref"))                        //Grabs color if it exists
        {

            currentSp = ObscuredPrefs.GetInt("splashPref");
        }
        else
        {
            ObscuredPrefs.SetInt("splashPref", 1);                       //Otherwise, it sets and grabs it
            currentSp = ObscuredPrefs.GetInt("splashPref");
        }
        return currentSp;
    }

    /// <summary>
    /// Same default-to-1 rule as the other getters. This index is separate from the four part
    /// indices, and only the theme steppers keep them equal.
    /// </summary>
    public int GetCurrentTheme()
    {
        int currentThe;                         //Gets current theme

        if (ObscuredPrefs.HasKey("themePref"))                                      //Grabs theme if it exists
        {
            currentThe = ObscuredPrefs.GetInt("themePref");
        }
        else
        {
            ObscuredPrefs.SetInt("themePref", 1);                                  //Otherwise, it sets the theme and grabs it
            currentThe = ObscuredPrefs.GetInt("themePref");
        }
        return currentThe;
    }

   /// <summary>
   /// The number of unlocked themes is the higher of the two unlock counts from UnlockManager,
   /// capped at 15 because ThemeData has 15 slots. For example, counts of 7 and 12 give 12, and 20
   /// gives 15.
   /// </summary>
   public int GetMaxThemes()
    {

            
        // Reads only elements 0 and 1, so the returned array must hold at least two entries.
        int[] unlocked_levels = um.GetUnlockedLevels(0, false);   //Gets unlocked levels

        int classic_unlocked = unlocked_levels[0];       //Gets unlocked classic courses
        int boost_unlocked = unlocked_levels[1];       //Gets unlocked boost courses

        int max_maps = Mathf.Max(classic_unlocked, boost_unlocked);        //Finds the max between the two unlock levels


        if (max_maps > 15)
        {
            max_maps = 15;              //Prevents going above 15 themes

        }

        // A purchase unlocks all 15 slots whatever the progress.
        if (ObscuredPrefs.GetInt("hasBoughtGame") == 1)
        {                               //Checks if the game was bought
            max_maps = 15;              //If so, unlock all themes
        }

        return max_maps;
    }

    /// <summary>
    /// A value outside 1 to 15 matches no branch and leaves currentPattern as it was, which after
    /// Start is the theme's pattern.
    /// </summary>
    public void SetPattern()
    {                                               //Sets pattern from playerprefs

        int currentPat = GetPattern();

        if (currentPat == 1)
        { currentPattern = td.pattern1; }
        if (currentPat == 2)
        { currentPattern = td.pattern2; }
        if (currentPat == 3)
        { currentPattern = td.pattern3; }
        if (currentPat == 4)
        { currentPattern = td.pattern4; }
        if (currentPat == 5)
        { currentPattern = td.pattern5; }
        if (currentPat == 6)
        { currentPattern = td.pattern6; }
        if (currentPat == 7)
        { currentPattern = td.pattern7; }
        if (currentPat == 8)
        { currentPattern = td.pattern8; }
        if (currentPat == 9)
        { currentPattern = td.pattern9; }
        if (currentPat == 10)
        { currentPattern = td.pattern10; }
        if (currentPat == 11)
        { currentPattern = td.pattern11; }
        if (currentPat == 12)
        { currentPattern = td.pattern12; }
        if (currentPat == 13)
        { currentPattern = td.pattern13; }
        if (currentPat == 14)
        { currentPattern = td.pattern14; }
        if (currentPat == 15)
        { currentPattern = td.pattern15; }
    }

    public void SetBall()
    {                                               //Sets ball color from playerprefs

        int currentCol = GetBall();

        if (currentCol == 1)
        { currentBall = td.color1; }
        if (currentCol == 2)
        { currentBall = td.color2; }
        if (currentCol == 3)
        { currentBall = td.color3; }
        if (currentCol == 4)
        { currentBall = td.color4; }
        if (currentCol == 5)
        { currentBall = td.color5; }
        if (currentCol == 6)
        { currentBall = td.color6; }
        if (currentCol == 7)
        { currentBall = td.color7; }
        if (currentCol == 8)
        { currentBall = td.color8; }
        if (currentCol == 9)
        { currentBall = td.color9; }
        if (currentCol == 10)
        { currentBall = td.color10; }
        if (currentCol == 11)
        { currentBall = td.color11; }
        if (currentCol == 12)
        { currentBall = td.color12; }
        if (currentCol == 13)
        { currentBall = td.color13; }
        if (currentCol == 14)
        { currentBall = td.color14; }
        if (currentCol == 15)
        { currentBall = td.color15; }
    }
    public void SetTrail()
    {                                               //Sets trail color from playerprefs

        int currentTr = GetTrail();

        if (currentTr == 1)
        { currentTrail = td.trail1; }
        if (currentTr == 2)
        { currentTrail = td.trail2; }
        if (currentTr == 3)
        { currentTrail = td.trail3; }
        if (currentTr == 4)
        { currentTrail = td.trail4; }
        if (currentTr == 5)
        { currentTrail = td.trail5; }
        if (currentTr == 6)
        { currentTrail = td.trail6; }
        if (currentTr == 7)
        { currentTrail = td.trail7; }
        if (currentTr == 8)
        { currentTrail = td.trail8; }
        if (currentTr == 9)
        { currentTrail = td.trail9; }
        if (currentTr == 10)
        { currentTrail = td.trail10; }
        if (currentTr == 11)
        { currentTrail = td.trail11; }
        if (currentTr == 12)
        { currentTrail = td.trail12; }
        if (currentTr == 13)
        { currentTrail = td.trail13; }
        if (currentTr == 14)
        { currentTrail = td.trail14; }
        if (currentTr == 15)
        { currentTrail = td.trail15; }
    }
    public void SetSplash()
    {                                               //Sets splash color from playerprefs

        int currentSp = GetSplash();

        if (currentSp == 1)
        { currentSplash = td.splash1; }
        if (currentSp == 2)
        { currentSplash = td.splash2; }
        if (currentSp == 3)
        { currentSplash = td.splash3; }
        if (currentSp == 4)
        { currentSplash = td.splash4; }
        if (currentSp == 5)
        { currentSplash = td.splash5; }
        if (currentSp == 6)
        { currentSplash = td.splash6; }
        if (currentSp == 7)
        { currentSplash = td.splash7; }
        if (currentSp == 8)
        { currentSplash = td.splash8; }
        if (currentSp == 9)
        { currentSplash = td.splash9; }
        if (currentSp == 10)
        { currentSplash = td.splash10; }
        if (currentSp == 11)
        { currentSplash = td.splash11; }
        if (currentSp == 12)
        { currentSplash = td.splash12; }
        if (currentSp == 13)
        { currentSplash = td.splash13; }
        if (currentSp == 14)
        { currentSplash = td.splash14; }
        if (currentSp == 15)
        { currentSplash = td.splash15; }
    }
    /// <summary>
    /// Sets all four parts from one index, so theme n means pattern n, ball n, trail n and splash
    /// n. An index outside 1 to 15 changes nothing.
    /// </summary>
    public void SetTheme()
    {                                               //Sets theme from playerprefs

        int currentThe = GetCurrentTheme();

        if (currentThe == 1)
        {
            currentPattern = td.pattern1; currentBall = td.color1; currentTrail = td.trail1; currentSplash = td.splash1;
        }
        if (currentThe == 2)
        {
            currentPattern = td.pattern2; currentBall = td.color2; currentTrail = td.trail2; currentSplash = td.splash2;
        }
        if (currentThe == 3)
        {
            currentPattern = td.pattern3; currentBall = td.color3; currentTrail = td.trail3; currentSplash = td.splash3;
        }
        if (currentThe == 4)
        {
            currentPattern = td.pattern4; currentBall = td.color4; currentTrail = td.trail4; currentSplash = td.splash4;
        }
        if (currentThe == 5)
        {
            currentPattern = td.pattern5; currentBall = td.color5; currentTrail = td.trail5; currentSplash = td.splash5;
        }
        if (currentThe == 6)
        {
            currentPattern = td.pattern6; currentBall = td.color6; currentTrail = td.trail6; currentSplash = td.splash6;
        }
        if (currentThe == 7)
        {
            currentPattern = td.pattern7; currentBall = td.color7; currentTrail = td.trail7; currentSplash = td.splash7;
        }
        if (currentThe == 8)
        {
            currentPattern = td.pattern8; currentBall = td.color8; currentTrail = td.trail8; currentSplash = td.splash8;
        }
        if (currentThe == 9)
        {
            currentPattern = td.pattern9; currentBall = td.color9; currentTrail = td.trail9; currentSplash = td.splash9;
        }
        if (currentThe == 10)
        {
            currentPattern = td.pattern10; currentBall = td.color10; currentTrail = td.trail10; currentSplash = td.splash10;
        }
        if (currentThe == 11)
        {
            currentPattern = td.pattern11; currentBall = td.color11; currentTrail = td.trail11; currentSplash = td.splash11;
        }
        if (currentThe == 12)
        {
            currentPattern = td.pattern12; currentBall = td.color12; currentTrail = td.trail12; currentSplash = td.splash12;
        }
        if (currentThe == 13)
        {
            currentPattern = td.pattern13; currentBall = td.color13; currentTrail = td.trail13; currentSplash = td.splash13;
        }
        if (currentThe == 14)
        {
            currentPattern = td.pattern14; currentBall = td.color14; currentTrail = td.trail14; currentSplash = td.splash14;
        }
        if (currentThe == 15)
        {
            currentPattern = td.pattern15; currentBall = td.color15; currentTrail = td.trail15; currentSplash = td.splash15;
        }
    }

    /// <summary>
    /// Steps forward and wraps from maxThemes back to 1. If the index is already above maxThemes,
    /// for example after unlocks dropped, neither branch runs and the value is saved unchanged.
    /// </summary>
    public void IncreasePattern()
    {                                       //Increases current pattern index
        int currP = currentPatternNum;
        int max = maxThemes;

        if (currP < max) {
            currP++;                                          //If not on the last pattern index, go to next pattern
        }
        else if (currP == max) {
            currP = 1;                //Else, go back to first pattern
        }

        currentPatternNum = currP;

        // Saves themePref again together with the part so both keys are written in the same step.
        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("patternPref", currentPatternNum);
    }
    /// <summary>
    /// Steps back and wraps from 1 to maxThemes. Values below 1 are left as they are.
    /// </summary>
    public void DecreasePattern()
    {                                       //Decreases current pattern index
        int currP = currentPatternNum;
        int max = maxThemes;

        if (currP > 1) {
            currP--;
        }                            //If not on the first pattern index, go back one pattern
        else if (currP == 1) {
            currP = max;                        //Else, go to the last pattern index
        }
        currentPatternNum = currP;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("patternPref", currentPatternNum);
    }

    /// <summary>
    /// Same wrap rule as IncreasePattern, applied to the ball index.
    /// </summary>
    public void IncreaseBall()
    {                                       //Increases current ball color index
        int currP = currentBallNum;
        int max = maxThemes;

        if (currP < max)
        {
            currP++;                                          //If not on the last index, go to next color
        }
        else if (currP == max)
        {
            currP = 1;                //Else, go back to first color
        }

        currentBallNum = currP;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("ballPref", currentBallNum);
    }
    /// <summary>
    /// Same wrap rule as DecreasePattern, applied to the ball index.
    /// </summary>
    public void DecreaseBall()
    {                                       //Decreases current ball color index
        int currP = currentBallNum;
        int max = maxThemes;

        if (currP > 1)
        {
            currP--;
        }                            //If not on the first index, go back one color
        else if (currP == 1)
        {
            currP = max;                        //Else, go to the last index
        }
        currentBallNum = currP;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("ballPref", currentBallNum);
    }

    /// <summary>
    /// Same wrap rule as IncreasePattern, applied to the trail index.
    /// </summary>
    public void IncreaseTrail()
    {                                       //Increases current trail color index
        int currP = currentTrailNum;
        int max = maxThemes;

        if (currP < max)
        {
            currP++;                                          //If not on the last index, go to next color
        }
        else if (currP == max)
        {
            currP = 1;                //Else, go back to first color
        }

        currentTrailNum = currP;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("trailPref", currentTrailNum);
    }
    /// <summary>
    /// Same wrap rule as DecreasePattern, applied to the trail index.
    /// </summary>
    public void DecreaseTrail()
    {                                       //Decreases current trail color index
        int currP = currentTrailNum;
        int max = maxThemes;

        if (currP > 1)
        {
            currP--;
        }                            //If not on the first index, go back one color
        else if (currP == 1)
        {
            currP = max;                        //Else, go to the last index
        }
        currentTrailNum = currP;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("trailPref", currentTrailNum);
    }
    /// <summary>
    /// Same wrap rule as IncreasePattern, applied to the splash index.
    /// </summary>
    public void IncreaseSplash()
    {                                       //Increases current splash color index
        int currP = currentSplashNum;
        int max = maxThemes;

        if (currP < max)
        {
            currP++;                                          //If not on the last index, go to next color
        }
        else if (currP == max)
        {
            currP = 1;                //Else, go back to first color
        }

        currentSplashNum = currP;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("splashPref", currentSplashNum);
    }
    /// <summary>
    /// Same wrap rule as DecreasePattern, applied to the splash index.
    /// </summary>
    public void DecreaseSplash()
    {                                       //Decreases current splash color index
        int currP = currentSplashNum;
        int max = maxThemes;

        if (currP > 1)
        {
            currP--;
        }                            //If not on the first index, go back one color
        else if (currP == 1)
        {
            currP = max;                        //Else, go to the last index
        }
        currentSplashNum = currP;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("splashPref", currentSplashNum);
    }


    /// <summary>
    /// Changing the theme resets every part index to the new theme number, so separate part picks
    /// are lost.
    /// </summary>
    public void IncreaseTheme()
    {                                       //Increases current theme index
        int currX = currentTheme;
        int max = maxThemes;

        if (currX < max)
        {
            currX++;                                          //If not on the last theme index, go to next theme
        }
        else if (currX == max)
        {
            currX = 1;                //Else, go back to first theme
        }

        // The fields and prefs are both updated so the current values and the saved ones stay the
        // same.
        currentTheme = currX;
        currentPatternNum = currX;
        currentBallNum = currX;
        currentTrailNum = currX;
        currentSplashNum = currX;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("patternPref", currentTheme);
        ObscuredPrefs.SetInt("ballPref", currentTheme);
        ObscuredPrefs.SetInt("trailPref", currentTheme);
        ObscuredPrefs.SetInt("splashPref", currentTheme);
    }
    /// <summary>
    /// Wraps from 1 to maxThemes and, like IncreaseTheme, resets all parts to the new index.
    /// </summary>
    public void DecreaseTheme()
    {                                       //Decreases current theme index
        int currX = currentTheme;
        int max = maxThemes;

        if (currX > 1)
        {
            currX--;
        }                            //If not on the first theme index, go back one theme
        else if (currX == 1)
        {
            currX = max;                        //Else, go to the last theme index
        }
        currentTheme = currX;
        currentPatternNum = currX;
        currentBallNum = currX;
        currentTrailNum = currX;
        currentSplashNum = currX;

        ObscuredPrefs.SetInt("themePref", currentTheme);
        ObscuredPrefs.SetInt("patternPref", currentTheme);
        ObscuredPrefs.SetInt("ballPref", currentTheme);
        ObscuredPrefs.SetInt("trailPref", currentTheme);
        ObscuredPrefs.SetInt("splashPref", currentTheme);
    }

    public Color RandomColor(float minAlpha, float maxAlpha)                    //Chooses random color with option to choose between alpha between 0 and 1
    {
        // Any hue, with saturation from 0.5 to 1 and value from 0.9 to 1, so colours stay bright
        // and never grey or dark.
        Color c = Random.ColorHSV(0f, 1f, .5f, 1f, .9f, 1f);
        // The float overload includes both ends, so alpha lies in minAlpha to maxAlpha.
        c.a = Random.Range(minAlpha, maxAlpha);
        return c;
    }


}
