using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Course data for the course select screen, in course order 1 to 15, and the game score shown
/// above the list.
/// </summary>
public class CourseController : MonoBehaviour
{
	public string[] titleArray;
	public int[] goldArray, goldArrayB;

	/// <summary>
	/// Filled in Awake so the arrays are ready before CourseSelectController.Start reads them.
	/// </summary>
	void Awake ()
	{
		titleArray = new string[] {
			MyConstants.title1, MyConstants.title2, MyConstants.title3, MyConstants.title4, MyConstants.title5,
			MyConstants.title6, MyConstants.title7, MyConstants.title8, MyConstants.title9, MyConstants.title10,
			MyConstants.title11, MyConstants.title12, MyConstants.title13, MyConstants.title14, MyConstants.title15
		};
		goldArray = new int[] {
			MyConstants.gold1, MyConstants.gold2, MyConstants.gold3, MyConstants.gold4, MyConstants.gold5,
			MyConstants.gold6, MyConstants.gold7, MyConstants.gold8, MyConstants.gold9, MyConstants.gold10,
			MyConstants.gold11, MyConstants.gold12, MyConstants.gold13, MyConstants.gold14, MyConstants.gold15
		};
		goldArrayB = new int[] {
			MyConstants.gold1B, MyConstants.gold2B, MyConstants.gold3B, MyConstants.gold4B, MyConstants.gold5B,
			MyConstants.gold6B, MyConstants.gold7B, MyConstants.gold8B, MyConstants.gold9B, MyConstants.gold10B,
			MyConstants.gold11B, MyConstants.gold12B, MyConstants.gold13B, MyConstants.gold14B, MyConstants.gold15B
		};
	}

	/// <summary>
	/// The sum of the stored course bests in modes 1 and 5, and of the play counts in modes 2 and
	/// 6. A course with no key adds nothing, as in GPGManager's totals.
	/// </summary>
	public int GetGameScore ()
	{
		int gameMode = FindObjectOfType<MySceneManager> ().gameMode;
		int total = 0;
		for (int i = 1; i <= MyConstants.numberOfCourses; i++) {
			string key = string.Empty;
			if (gameMode == 1)
				key = "bestScore" + i;
			else if (gameMode == 5)
				key = "bestBoostScore" + i;
			else if (gameMode == 2)
				key = "playsCourse" + i + "Pref";
			else if (gameMode == 6)
				key = "playsCourse" + i + "BoostSpeedrunPref";

			if (ObscuredPrefs.HasKey (key)) {
				total = total + ObscuredPrefs.GetInt (key);
			}
		}
		return total;
	}
}
