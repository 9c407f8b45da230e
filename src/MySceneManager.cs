using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Keeps the game mode across scene loads: 1 classic, 2 classic speedrun, 3 free play, 5 boost,
/// 6 boost speedrun. The menu's mode buttons and the scoreboard's Next button call it.
/// </summary>
public class MySceneManager : MonoBehaviour
{
    #region Singleton
    public static MySceneManager instance = null;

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

        // Set here so StartupGPG can read it in its Start.
        thisSceneName = SceneManager.GetActiveScene().name;
    }
    #endregion

    public int gameMode;
    public string thisSceneName;

    /// <summary>
    /// Refreshes thisSceneName from the active scene and returns it.
    /// </summary>
    public string GetSceneName()
    {
        thisSceneName = SceneManager.GetActiveScene().name;
        return thisSceneName;
    }

    /// <summary>
    /// The menu's mode buttons: sets the mode and opens the course list. Free play has no course
    /// list and starts its shuffled holes at once.
    /// </summary>
    public void SetGameMode(int mode)
    {
        gameMode = mode;
        if (mode == 3)
        {
            FindObjectOfType<FreePlayManager>().StartFreePlay();
        }
        else
        {
            SceneManager.LoadScene("0-courses");
        }
    }

    /// <summary>
    /// The buttons that go to a menu scene: home, course select, adverts and the pro console.
    /// </summary>
    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    /// <summary>
    /// The scoreboard's Next button and the practice next button: "3-4" goes on to "3-5" with
    /// currentHolePref 5. In free play the next hole comes from FreePlayManager.
    /// </summary>
    public void LoadNextHole()
    {
        if (gameMode == 3)
        {
            FindObjectOfType<FreePlayManager>().LoadNextFreePlayLevel();
        }
        else
        {
            string[] scene = SceneManager.GetActiveScene().name.Split('-');
            int hole = int.Parse(scene[1]) + 1;
            ObscuredPrefs.SetInt("currentHolePref", hole);
            SceneManager.LoadScene(scene[0] + "-" + hole);
        }
    }
}
