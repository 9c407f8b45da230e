/*
 * Keeps one persistent instance that colors the camera background (the sky) and the gradient
 * sprite. The colors follow the course number in the active scene's name and the player's display
 * options. Awake builds two parallel 15-entry palettes, one for the sky and one for the gradient,
 * so course n uses index n - 1 in both. SetCourseColors applies the course palette, reloads five
 * display flags from ObscuredPrefs, and then layers the enabled options on top in a fixed order,
 * each later option overwriting what earlier ones set. The option methods can also be called on
 * their own to restyle the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class GradientManager : MonoBehaviour
{
    #region Singleton
    public static GradientManager instance = null;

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
        }

        //Sets this to not be destroyed when reloading scene
        DontDestroyOnLoad(gameObject);

        #region Color Constants
        // Each channel is a 0–255 value divided by 255 to fit Unity's 0–1 Color range.
        sky1 = new Color((float)135/255, (float)169/255, (float)203/255);
        sky2 = new Color((float)102/255, (float)99/255, (float)112/255);
        sky3 = new Color((float)90/255, (float)131/255, (float)133/255);
        sky4 = new Color((float)135/255, (float)113/255, (float)133/255);
        sky5 = new Color((float)131/255, (float)161/255, (float)156/255);
        sky6 = new Color((float)79/255, (float)79/255, (float)79/255);
        sky7 = new Color((float)164/255, (float)100/255, (float)109/255);
        sky8 = new Color((float)201/255, (float)145/255, (float)110/255);
        sky9 = new Color((float)56/255, (float)75/255, (float)79/255);
        sky10 = new Color((float)102/255, (float)133/255, (float)133/255);
        sky11 = new Color((float)135/255, (float)169/255, (float)152/255);
        sky12 = new Color((float)159/255, (float)153/255, (float)136/255);
        sky13 = new Color((float)133/255, (float)162/255, (float)158/255);
        // Entries 14 and 15 repeat the first two colors, so courses 14 and 15 look like courses 1
        // and 2.
        sky14 = sky1;
        sky15 = sky2;

        grad1 = new Color((float)83/255, (float)178/255, (float)83/255);
        grad2 = new Color((float)180/255, (float)66/255, (float)66/255);
        grad3 = new Color((float)27/255, (float)116/255, (float)152/255);
        grad4 = new Color((float)123/255, (float)159/255, (float)102/255);
        grad5 = new Color((float)143/255, (float)123/255, (float)141/255);
        grad6 = new Color((float)251/255, (float)231/255, (float)166/255);
        grad7 = new Color((float)70/255, (float)128/255, (float)107/255);
        grad8 = new Color((float)203/255, (float)107/255, (float)69/255);
        grad9 = new Color((float)91/255, (float)140/255, (float)90/255);
        grad10 = new Color((float)152/255, (float)77/255, (float)77/255);
        grad11 = new Color((float)78/255, (float)135/255, (float)83/255);
        grad12 = new Color((float)50/255, (float)116/255, (float)109/255);
        grad13 = new Color((float)197/255, (float)106/255, (float)84/255);
        grad14 = grad1;
        grad15 = grad2;
        #endregion

        // Regular sky colors
        skyColors = new Color[]{
            sky1, sky2, sky3, sky4, sky5, sky6, sky7, sky8, sky9, sky10, sky11, sky12, sky13, sky14, sky15};

        // Gradient colors
        gradientColors = new Color[]{
            grad1, grad2, grad3, grad4, grad5, grad6, grad7, grad8, grad9, grad10, grad11, grad12, grad13, grad14, grad15};

        // Battery saver defaults to off when no choice has been stored.
        if (ObscuredPrefs.HasKey("batterySaver"))
        {
            batterySaver = ObscuredPrefs.GetBool("batterySaver");
        }
        else
        {
            batterySaver = false;
        }
    }
    #endregion

    public Color sky1;
    public Color sky2;
    public Color sky3;
    public Color sky4;
    public Color sky5;
    public Color sky6;
    public Color sky7;
    public Color sky8;
    public Color sky9;
    public Color sky10;
    public Color sky11;
    public Color sky12;
    public Color sky13;
    public Color sky14;
    public Color sky15;

    public Color grad1;
    public Color grad2;
    public Color grad3;
    public Color grad4;
    public Color grad5;
    public Color grad6;
    public Color grad7;
    public Color grad8;
    public Color grad9;
    public Color grad10;
    public Color grad11;
    public Color grad12;
    public Color grad13;
    public Color grad14;
    public Color grad15;

    public Color sky1d;
    public Color sky2d;
    public Color sky3d;
    public Color sky4d;
    public Color sky5d;
    public Color sky6d;
    public Color sky7d;
    public Color sky8d;
    public Color sky9d;
    public Color sky10d;
    public Color sky11d;
    public Color sky12d;
    public Color sky13d;
    public Color sky14d;
    public Color sky15d;

    public Color grad1d;
    public Color grad2d;
    public Color grad3d;
    public Color grad4d;
    public Color grad5d;
    public Color grad6d;
    public Color grad7d;
    public Color grad8d;
    public Color grad9d;
    public Color grad10d;
    public Color grad11d;
    public Color grad12d;
    public Color grad13d;
    public Color grad14d;
    public Color grad15d;

    public Color[] skyColors;
    public Color[] gradientColors;
    public Color[] skyColorsDark;
    public Color[] gradientColorsDark;
    public bool naturalColors;
    public bool nightMode;
    public bool altTexture;
    public bool oledSky;
    public bool oledGrad;
    public bool batterySaver;

    private Camera cam;

    /// <summary>
    /// Reads the number before the first hyphen of the scene name: "3-2" gives 3, while "0-juggle"
    /// or a name with no leading number gives 0, because int.TryParse leaves 0 when parsing fails.
    /// </summary>
    int GetCourseNumber()
    {
        Scene scene = SceneManager.GetActiveScene();
        string levelName = scene.name;
        string[] nameParts = levelName.Split(new char[] { '-' });

        int courseNum;
        int.TryParse(nameParts[0], out courseNum);
        return courseNum;
    }

    public void SetCourseColors()
    {
        // Solid-color clearing is needed for backgroundColor to show as the sky.
        cam = FindObjectOfType<Camera>();
        cam.clearFlags = CameraClearFlags.SolidColor;
        SpriteRenderer grad = GameObject.FindWithTag("Gradient").GetComponent<SpriteRenderer>();

        int courseNum = GetCourseNumber();
        // Course 0 keeps whatever colors the camera and gradient already have; other course
        // numbers must be 1 to 15 to stay inside the palettes.
        if (courseNum != 0)
        {
            cam.backgroundColor = skyColors[courseNum - 1];
            grad.color = gradientColors[courseNum - 1];
        }

        // If juggle mode is selected, random colors
        if (SceneManager.GetActiveScene().name == "0-juggle")
        {
            // The integer Range excludes its upper bound, so this picks 1 to 15, covering every
            // palette entry.
            int randomSkyGrad = Random.Range(1, 16);
            cam.backgroundColor = skyColors[randomSkyGrad - 1];
            grad.color = gradientColors[randomSkyGrad - 1];
        }

        // Each option flag is reread on every call and treated as off when it was never saved.
        if (ObscuredPrefs.HasKey("naturalColorsOn"))
        {
            naturalColors = ObscuredPrefs.GetBool("naturalColorsOn");
        }
        else
        {
            naturalColors = false;
        }

        if (ObscuredPrefs.HasKey("nightModeOn"))
        {
            nightMode = ObscuredPrefs.GetBool("nightModeOn");
        }
        else
        {
            nightMode = false;
        }

        if (ObscuredPrefs.HasKey("altGradOn"))
        {
            altTexture = ObscuredPrefs.GetBool("altGradOn");
        }
        else
        {
            altTexture = false;
        }

        if (ObscuredPrefs.HasKey("oledSkyOn"))
        {
            oledSky = ObscuredPrefs.GetBool("oledSkyOn");
        }
        else
        {
            oledSky = false;
        }

        if (ObscuredPrefs.HasKey("oledGradOn"))
        {
            oledGrad = ObscuredPrefs.GetBool("oledGradOn");
        }
        else
        {
            oledGrad = false;
        }

        // Do these last so that if gradient is white, it stays white
        if (naturalColors)
        {
            // The order below decides which option wins: with both OLED options on, the sky and
            // gradient end up black whatever the earlier steps chose.
            NaturalMode();
        }

        if (nightMode)
        {
            // With natural colors also on, NaturalMode has already run with night mode set, and
            // NightMode calls it again, picking a second set of dark random colors.
            NightMode(true);
        }

        if (altTexture)
        {
            AltGradTexture(true);
        }

        if (oledSky)
        {
            PureBlackSky();
        }

        if (oledGrad)
        {
            PureBlackGradient();
        }
    }

    /// <summary>
    /// Replaces the palette with random colors from bounded ranges given as hue, saturation and
    /// value pairs; night mode lowers only the value range, so the sky's 0.55–0.70 becomes
    /// 0.40–0.55.
    /// </summary>
    public void NaturalMode()
    {
        Camera cam = FindObjectOfType<Camera>();
        cam.clearFlags = CameraClearFlags.SolidColor;
        Color skyColor;
        Color gradColor;

        // Unlike the other methods, this finds the gradient by object name rather than by tag.
        SpriteRenderer grad = GameObject.Find("Gradient").GetComponent<SpriteRenderer>();

        if (!nightMode)
        {
            skyColor = Random.ColorHSV(0.3f, 0.60f, 0.15f, 0.20f, 0.55f, 0.70f);
            gradColor = Random.ColorHSV(0.15f, 0.45f, 0.40f, 0.60f, 0.55f, 0.65f);
        }
        else
        {
            skyColor = Random.ColorHSV(0.3f, 0.60f, 0.15f, 0.20f, 0.40f, 0.55f);
            gradColor = Random.ColorHSV(0.15f, 0.45f, 0.40f, 0.60f, 0.35f, 0.45f);
        }

        cam.backgroundColor = skyColor;
        grad.color = gradColor;
    }

    public void NightMode(bool on)
    {
        Camera cam = FindObjectOfType<Camera>();
        cam.clearFlags = CameraClearFlags.SolidColor;
        SpriteRenderer grad = GameObject.Find("Gradient").GetComponent<SpriteRenderer>();

        // Night colors are fixed grays: 27/255 (about 0.11) for the sky and 70/255 (about 0.27)
        // for the gradient.
        float skyBG = (float)27 / 255;
        float gradBG = (float)70 / 255;

        if (on)
        {
            nightMode = true;

            // If natural mode is on, pick new darker natural colors
            if (naturalColors)
            {
                NaturalMode();
            }
            // Otherwise use the fixed night colors
            else
            {
                cam.backgroundColor = new Color(skyBG, skyBG, skyBG);
                grad.color = new Color(gradBG, gradBG, gradBG);
            }
        }
        else
        {
            // Turning night mode off only clears the flag; the dark colors stay until another
            // method, such as SetCourseColors, repaints them.
            nightMode = false;
        }
    }

    public void AltGradTexture(bool on)
    {
        SpriteRenderer grad = GameObject.FindWithTag("Gradient").GetComponent<SpriteRenderer>();
        
        if (on)
        {
            altTexture = true;
            // Sprites are loaded by name from a Resources folder.
            grad.sprite = Resources.Load<Sprite>("AltGradient");
        }
        else
        {
            grad.sprite = Resources.Load<Sprite>("NormalGradient");
            altTexture = false;
        }

        // Swapping the sprite would drop the white sprite that the black gradient relies on, so
        // that option is applied again.
        if (oledGrad)
        {
            PureBlackGradient();
        }
    }

    public void PureBlackSky()
    {
        Camera cam = FindObjectOfType<Camera>();
        cam.clearFlags = CameraClearFlags.SolidColor;
        cam.backgroundColor = Color.black;
    }

    public void PureBlackGradient()
    {
        SpriteRenderer grad = GameObject.FindWithTag("Gradient").GetComponent<SpriteRenderer>();
        // A sprite's color multiplies its texture, so a white sprite tinted black renders fully
        // black whatever texture was in use before.
        grad.sprite = Resources.Load<Sprite>("WhiteGradient");
        grad.color = Color.black;
    }

    public void RefreshIconColors()
    {
        // Calls Start directly on each IconColor found among active objects, so each one reruns
        // its setup after colors change.
        IconColor[] icons = FindObjectsOfType<IconColor>();
        foreach(IconColor icon in icons)
        {
            icon.Start();
        }
    }
}
