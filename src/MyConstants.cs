/*
 * Holds fixed data as compile-time constants in one static class: string IDs for leaderboards and
 * achievements, course title strings, two collectable-star sizes, and per-level pars and gold
 * values for 15 courses, each in a base set and a set with a B suffix. There is no state and no
 * method, so nothing has to be initialised or called in any order, and callers read the fields
 * directly. In numbered names the first number is a course index from 1 to numberOfCourses that
 * lines up with titleN, and for pars a second number from 1 to 9 picks the level within that
 * course.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Being static, the class cannot be instantiated. Every member is const, so C# copies each value
/// into the code that reads it at compile time. A change here therefore reaches code in another
/// assembly only after that assembly is rebuilt. Values must be literals and can never be assigned
/// at run time.
/// </summary>
public static class MyConstants {
	// these constants are used for Google Play achievements and high scores
	public const string leaderboard_total_score = "LEADERBOARD_TOTAL_SCORE_ID";
	/// <summary>
	/// Each leaderboard or achievement ID with a _boost suffix has a twin of the same name without
	/// it, as leaderboard_total_score sits beside leaderboard_total_score_boost; keep each pair in
	/// step when adding or renaming one.
	/// </summary>
	public const string leaderboard_total_score_boost = "LEADERBOARD_TOTAL_SCORE_BOOST_ID";
	/// <summary>
	/// The juggle leaderboard is a single ID with no per-course entries and, unlike the total
	/// score, no _boost twin.
	/// </summary>
	public const string leaderboard_juggle_score = "LEADERBOARD_JUGGLE_SCORE_ID";

	/// <summary>
	/// Fifteen speedrun leaderboard IDs, one per course, in the same order as title1 to title15, so
	/// the nth ID here belongs to titleN.
	/// </summary>
	public const string leaderboard_oak_park_speedrun = "LEADERBOARD_OAK_PARK_SPEEDRUN_ID";
	public const string leaderboard_fairmount_speedrun = "LEADERBOARD_FAIRMOUNT_SPEEDRUN_ID";
	public const string leaderboard_castlecreek_speedrun = "LEADERBOARD_CASTLECREEK_SPEEDRUN_ID";
	public const string leaderboard_abbey_fields_speedrun = "LEADERBOARD_ABBEY_FIELDS_SPEEDRUN_ID";
	public const string leaderboard_glenhaven_speedrun = "LEADERBOARD_GLENHAVEN_SPEEDRUN_ID";
	public const string leaderboard_liberty_peaks_speedrun = "LEADERBOARD_LIBERTY_PEAKS_SPEEDRUN_ID";
	public const string leaderboard_pine_grove_speedrun = "LEADERBOARD_PINE_GROVE_SPEEDRUN_ID";
	public const string leaderboard_sandy_gulf_speedrun = "LEADERBOARD_SANDY_GULF_SPEEDRUN_ID";
	public const string leaderboard_foxrock_speedrun = "LEADERBOARD_FOXROCK_SPEEDRUN_ID";
	public const string leaderboard_crescent_bay_speedrun = "LEADERBOARD_CRESCENT_BAY_SPEEDRUN_ID";
	public const string leaderboard_middleton_speedrun = "LEADERBOARD_MIDDLETON_SPEEDRUN_ID";
	public const string leaderboard_westport_speedrun = "LEADERBOARD_WESTPORT_SPEEDRUN_ID";
	public const string leaderboard_cable_beach_speedrun = "LEADERBOARD_CABLE_BEACH_SPEEDRUN_ID";
	/// <summary>
	/// The _2 names pair with the titles "oak park ii" and "fairmount ii" (title14 and title15), so
	/// the digit here and the roman numeral there refer to the same course.
	/// </summary>
	public const string leaderboard_oak_park_2_speedrun = "LEADERBOARD_OAK_PARK_2_SPEEDRUN_ID";
	public const string leaderboard_fairmount_2_speedrun = "LEADERBOARD_FAIRMOUNT_2_SPEEDRUN_ID";

	/// <summary>
	/// The _boost speedrun IDs repeat the fifteen courses above in the same order, so the nth entry
	/// of each list belongs to the same course.
	/// </summary>
	public const string leaderboard_oak_park_speedrun_boost = "LEADERBOARD_OAK_PARK_SPEEDRUN_BOOST_ID";
	public const string leaderboard_fairmount_speedrun_boost = "LEADERBOARD_FAIRMOUNT_SPEEDRUN_BOOST_ID";
	public const string leaderboard_castlecreek_speedrun_boost = "LEADERBOARD_CASTLECREEK_SPEEDRUN_BOOST_ID";
	public const string leaderboard_abbey_fields_speedrun_boost = "LEADERBOARD_ABBEY_FIELDS_SPEEDRUN_BOOST_ID";
	public const string leaderboard_glenhaven_speedrun_boost = "LEADERBOARD_GLENHAVEN_SPEEDRUN_BOOST_ID";
	public const string leaderboard_liberty_peaks_speedrun_boost = "LEADERBOARD_LIBERTY_PEAKS_SPEEDRUN_BOOST_ID";
	public const string leaderboard_pine_grove_speedrun_boost = "LEADERBOARD_PINE_GROVE_SPEEDRUN_BOOST_ID";
	public const string leaderboard_sandy_gulf_speedrun_boost = "LEADERBOARD_SANDY_GULF_SPEEDRUN_BOOST_ID";
	public const string leaderboard_foxrock_speedrun_boost = "LEADERBOARD_FOXROCK_SPEEDRUN_BOOST_ID";
	public const string leaderboard_crescent_bay_speedrun_boost = "LEADERBOARD_CRESCENT_BAY_SPEEDRUN_BOOST_ID";
	public const string leaderboard_middleton_speedrun_boost = "LEADERBOARD_MIDDLETON_SPEEDRUN_BOOST_ID";
	public const string leaderboard_westport_speedrun_boost = "LEADERBOARD_WESTPORT_SPEEDRUN_BOOST_ID";
	public const string leaderboard_cable_beach_speedrun_boost = "LEADERBOARD_CABLE_BEACH_SPEEDRUN_BOOST_ID";
	public const string leaderboard_oak_park_2_speedrun_boost = "LEADERBOARD_OAK_PARK_2_SPEEDRUN_BOOST_ID";
	public const string leaderboard_fairmount_2_speedrun_boost = "LEADERBOARD_FAIRMOUNT_2_SPEEDRUN_BOOST_ID";

	/// <summary>
	/// Unlock achievements number fourteen, starting at fairmount (title2) and running through
	/// fairmount_2 (title15), so none of them names oak park.
	/// </summary>
	public const string achievement_fairmount_unlocked = "ACHIEVEMENT_FAIRMOUNT_UNLOCKED_ID";
	public const string achievement_castlecreek_unlocked = "ACHIEVEMENT_CASTLECREEK_UNLOCKED_ID";
	public const string achievement_abbey_fields_unlocked = "ACHIEVEMENT_ABBEY_FIELDS_UNLOCKED_ID";
	public const string achievement_glenhaven_unlocked = "ACHIEVEMENT_GLENHAVEN_UNLOCKED_ID";
	public const string achievement_liberty_peaks_unlocked = "ACHIEVEMENT_LIBERTY_PEAKS_UNLOCKED_ID";
	public const string achievement_pine_grove_unlocked = "ACHIEVEMENT_PINE_GROVE_UNLOCKED_ID";
	public const string achievement_sandy_gulf_unlocked = "ACHIEVEMENT_SANDY_GULF_UNLOCKED_ID";
	public const string achievement_foxrock_unlocked = "ACHIEVEMENT_FOXROCK_UNLOCKED_ID";
	public const string achievement_crescent_bay_unlocked = "ACHIEVEMENT_CRESCENT_BAY_UNLOCKED_ID";
	public const string achievement_middleton_unlocked = "ACHIEVEMENT_MIDDLETON_UNLOCKED_ID";
	public const string achievement_westport_unlocked = "ACHIEVEMENT_WESTPORT_UNLOCKED_ID";
	public const string achievement_cable_beach_unlocked = "ACHIEVEMENT_CABLE_BEACH_UNLOCKED_ID";
	public const string achievement_oak_park_2_unlocked = "ACHIEVEMENT_OAK_PARK_2_UNLOCKED_ID";
	public const string achievement_fairmount_2_unlocked = "ACHIEVEMENT_FAIRMOUNT_2_UNLOCKED_ID";

	/// <summary>
	/// The _boost unlock IDs cover the same fourteen courses in the same order as the list above.
	/// </summary>
	public const string achievement_fairmount_unlocked_boost = "ACHIEVEMENT_FAIRMOUNT_UNLOCKED_BOOST_ID";
	public const string achievement_castlecreek_unlocked_boost = "ACHIEVEMENT_CASTLECREEK_UNLOCKED_BOOST_ID";
	public const string achievement_abbey_fields_unlocked_boost = "ACHIEVEMENT_ABBEY_FIELDS_UNLOCKED_BOOST_ID";
	public const string achievement_glenhaven_unlocked_boost = "ACHIEVEMENT_GLENHAVEN_UNLOCKED_BOOST_ID";
	public const string achievement_liberty_peaks_unlocked_boost = "ACHIEVEMENT_LIBERTY_PEAKS_UNLOCKED_BOOST_ID";
	public const string achievement_pine_grove_unlocked_boost = "ACHIEVEMENT_PINE_GROVE_UNLOCKED_BOOST_ID";
	public const string achievement_sandy_gulf_unlocked_boost = "ACHIEVEMENT_SANDY_GULF_UNLOCKED_BOOST_ID";
	public const string achievement_foxrock_unlocked_boost = "ACHIEVEMENT_FOXROCK_UNLOCKED_BOOST_ID";
	public const string achievement_crescent_bay_unlocked_boost = "ACHIEVEMENT_CRESCENT_BAY_UNLOCKED_BOOST_ID";
	public const string achievement_middleton_unlocked_boost = "ACHIEVEMENT_MIDDLETON_UNLOCKED_BOOST_ID";
	public const string achievement_westport_unlocked_boost = "ACHIEVEMENT_WESTPORT_UNLOCKED_BOOST_ID";
	public const string achievement_cable_beach_unlocked_boost = "ACHIEVEMENT_CABLE_BEACH_UNLOCKED_BOOST_ID";
	public const string achievement_oak_park_2_unlocked_boost = "ACHIEVEMENT_OAK_PARK_2_UNLOCKED_BOOST_ID";
	public const string achievement_fairmount_2_unlocked_boost = "ACHIEVEMENT_FAIRMOUNT_2_UNLOCKED_BOOST_ID";

	/// <summary>
	/// Master achievements, unlike the unlock ones, include oak park, which gives one ID for each
	/// of the fifteen courses in title order.
	/// </summary>
	public const string achievement_oak_park_master = "ACHIEVEMENT_OAK_PARK_MASTER_ID";
	public const string achievement_fairmount_master = "ACHIEVEMENT_FAIRMOUNT_MASTER_ID";
	public const string achievement_castlecreek_master = "ACHIEVEMENT_CASTLECREEK_MASTER_ID";
	public const string achievement_abbey_fields_master = "ACHIEVEMENT_ABBEY_FIELDS_MASTER_ID";
	public const string achievement_glenhaven_master = "ACHIEVEMENT_GLENHAVEN_MASTER_ID";
	public const string achievement_liberty_peaks_master = "ACHIEVEMENT_LIBERTY_PEAKS_MASTER_ID";
	public const string achievement_pine_grove_master = "ACHIEVEMENT_PINE_GROVE_MASTER_ID";
	public const string achievement_sandy_gulf_master = "ACHIEVEMENT_SANDY_GULF_MASTER_ID";
	public const string achievement_foxrock_master = "ACHIEVEMENT_FOXROCK_MASTER_ID";
	public const string achievement_crescent_bay_master = "ACHIEVEMENT_CRESCENT_BAY_MASTER_ID";
	public const string achievement_middleton_master = "ACHIEVEMENT_MIDDLETON_MASTER_ID";
	public const string achievement_westport_master = "ACHIEVEMENT_WESTPORT_MASTER_ID";
	public const string achievement_cable_beach_master = "ACHIEVEMENT_CABLE_BEACH_MASTER_ID";
	public const string achievement_oak_park_2_master = "ACHIEVEMENT_OAK_PARK_2_MASTER_ID";
	public const string achievement_fairmount_2_master = "ACHIEVEMENT_FAIRMOUNT_2_MASTER_ID";

	/// <summary>
	/// Fifteen _boost master IDs, matched by position to the master list above and to title1
	/// through title15.
	/// </summary>
	public const string achievement_oak_park_master_boost = "ACHIEVEMENT_OAK_PARK_MASTER_BOOST_ID";
	public const string achievement_fairmount_master_boost = "ACHIEVEMENT_FAIRMOUNT_MASTER_BOOST_ID";
	public const string achievement_castlecreek_master_boost = "ACHIEVEMENT_CASTLECREEK_MASTER_BOOST_ID";
	public const string achievement_abbey_fields_master_boost = "ACHIEVEMENT_ABBEY_FIELDS_MASTER_BOOST_ID";
	public const string achievement_glenhaven_master_boost = "ACHIEVEMENT_GLENHAVEN_MASTER_BOOST_ID";
	public const string achievement_liberty_peaks_master_boost = "ACHIEVEMENT_LIBERTY_PEAKS_MASTER_BOOST_ID";
	public const string achievement_pine_grove_master_boost = "ACHIEVEMENT_PINE_GROVE_MASTER_BOOST_ID";
	public const string achievement_sandy_gulf_master_boost = "ACHIEVEMENT_SANDY_GULF_MASTER_BOOST_ID";
	public const string achievement_foxrock_master_boost = "ACHIEVEMENT_FOXROCK_MASTER_BOOST_ID";
	public const string achievement_crescent_bay_master_boost = "ACHIEVEMENT_CRESCENT_BAY_MASTER_BOOST_ID";
	public const string achievement_middleton_master_boost = "ACHIEVEMENT_MIDDLETON_MASTER_BOOST_ID";
	public const string achievement_westport_master_boost = "ACHIEVEMENT_WESTPORT_MASTER_BOOST_ID";
	public const string achievement_cable_beach_master_boost = "ACHIEVEMENT_CABLE_BEACH_MASTER_BOOST_ID";
	public const string achievement_oak_park_2_master_boost = "ACHIEVEMENT_OAK_PARK_2_MASTER_BOOST_ID";
	public const string achievement_fairmount_2_master_boost = "ACHIEVEMENT_FAIRMOUNT_2_MASTER_BOOST_ID";

	/// <summary>
	/// Internal rather than public, so it is visible only within its own assembly. The value ends
	/// in a space, so any text appended to it stays apart from the bracketed tag.
	/// </summary>
	internal const string LOG_PREFIX = "[ACTk] ";

	// map dimensions
	public const float normalCollectableStar = 0.2f;
	/// <summary>
	/// Both star sizes are floats, and the small one is 70 percent of the normal one: 0.14 / 0.2 =
	/// 0.7.
	/// </summary>
	public const float smallCollectableStar = 0.14f;

	// map constants
	public const int numberOfCourses = 15;

	// Course title strings
	public const string title1 = "oak park";
	/// <summary>
	/// The title strings are lower case, with "ii" marking the second versions of oak park and
	/// fairmount. There are fifteen of them, matching numberOfCourses, so titleN exists for every N
	/// from 1 to 15.
	/// </summary>
	public const string title2 = "fairmount";
	public const string title3 = "castlecreek";
	public const string title4 = "abbey fields";
	public const string title5 = "glenhaven";
	public const string title6 = "liberty peaks";
	public const string title7 = "pine grove";
	public const string title8 = "sandy gulf";
	public const string title9 = "foxrock";
	public const string title10 = "crescent bay";
	public const string title11 = "middleton";
	public const string title12 = "westport";
	public const string title13 = "cable beach";
	public const string title14 = "oak park ii";
	public const string title15 = "fairmount ii";

	// All the constants for each level par
	public const int par1_1 = 2;
	/// <summary>
	/// Pars are named parC_L, with course C from 1 to 15 and level L from 1 to 9. That gives 135
	/// values in this base set, and each of them is either 2 or 3.
	/// </summary>
	public const int par1_2 = 2;
	public const int par1_3 = 2;
	public const int par1_4 = 2;
	public const int par1_5 = 2;
	public const int par1_6 = 2;
	/// <summary>
	/// par1_7 is the only course-1 level with par 3, so the nine course-1 pars sum to 8 × 2 + 3 =
	/// 19.
	/// </summary>
	public const int par1_7 = 3;
	public const int par1_8 = 2;
	public const int par1_9 = 2;

	/// <summary>
	/// Course 2 has two levels at par 3 (par2_6 and par2_8), so its nine pars sum to 7 × 2 + 2 × 3
	/// = 20.
	/// </summary>
	public const int par2_1 = 2;
	public const int par2_2 = 2;
	public const int par2_3 = 2;
	public const int par2_4 = 2;
	public const int par2_5 = 2;
	public const int par2_6 = 3;
	public const int par2_7 = 2;
	public const int par2_8 = 3;
	public const int par2_9 = 2;

	/// <summary>
	/// Course 3 has three levels at par 3, the first, sixth and ninth, for a total of 6 × 2 + 3 × 3
	/// = 21.
	/// </summary>
	public const int par3_1 = 3;
	public const int par3_2 = 2;
	public const int par3_3 = 2;
	public const int par3_4 = 2;
	public const int par3_5 = 2;
	public const int par3_6 = 3;
	public const int par3_7 = 2;
	public const int par3_8 = 2;
	public const int par3_9 = 3;

	public const int par4_1 = 2;
	public const int par4_2 = 2;
	public const int par4_3 = 2;
	public const int par4_4 = 2;
	public const int par4_5 = 2;
	public const int par4_6 = 3;
	public const int par4_7 = 2;
	public const int par4_8 = 2;
	public const int par4_9 = 3;

	public const int par5_1 = 2;
	public const int par5_2 = 3;
	public const int par5_3 = 2;
	public const int par5_4 = 2;
	public const int par5_5 = 3;
	public const int par5_6 = 2;
	public const int par5_7 = 2;
	public const int par5_8 = 3;
	public const int par5_9 = 3;

	public const int par6_1 = 2;
	public const int par6_2 = 2;
	public const int par6_3 = 2;
	public const int par6_4 = 2;
	public const int par6_5 = 2;
	public const int par6_6 = 2;
	public const int par6_7 = 2;
	public const int par6_8 = 3;
	public const int par6_9 = 3;

	public const int par7_1 = 2;
	public const int par7_2 = 2;
	public const int par7_3 = 2;
	public const int par7_4 = 2;
	public const int par7_5 = 2;
	public const int par7_6 = 2;
	public const int par7_7 = 2;
	public const int par7_8 = 3;
	public const int par7_9 = 3;

	/// <summary>
	/// Course 8 places par 3 at levels 2, 3 and 9, totalling 6 × 2 + 3 × 3 = 21.
	/// </summary>
	public const int par8_1 = 2;
	public const int par8_2 = 3;
	public const int par8_3 = 3;
	public const int par8_4 = 2;
	public const int par8_5 = 2;
	public const int par8_6 = 2;
	public const int par8_7 = 2;
	public const int par8_8 = 2;
	public const int par8_9 = 3;

	public const int par9_1 = 3;
	public const int par9_2 = 2;
	public const int par9_3 = 2;
	public const int par9_4 = 3;
	public const int par9_5 = 3;
	public const int par9_6 = 2;
	public const int par9_7 = 2;
	public const int par9_8 = 3;
	public const int par9_9 = 3;

	public const int par10_1 = 2;
	public const int par10_2 = 2;
	public const int par10_3 = 2;
	public const int par10_4 = 3;
	public const int par10_5 = 3;
	public const int par10_6 = 2;
	public const int par10_7 = 2;
	public const int par10_8 = 3;
	public const int par10_9 = 3;

	public const int par11_1 = 2;
	public const int par11_2 = 3;
	public const int par11_3 = 2;
	public const int par11_4 = 2;
	public const int par11_5 = 2;
	public const int par11_6 = 3;
	public const int par11_7 = 2;
	public const int par11_8 = 3;
	public const int par11_9 = 3;

	/// <summary>
	/// Course 12 has the most par-3 levels of the base set, six of nine, for a total of 3 × 2 + 6 ×
	/// 3 = 24.
	/// </summary>
	public const int par12_1 = 2;
	public const int par12_2 = 3;
	public const int par12_3 = 3;
	public const int par12_4 = 2;
	public const int par12_5 = 3;
	public const int par12_6 = 3;
	public const int par12_7 = 3;
	public const int par12_8 = 3;
	public const int par12_9 = 2;

	/// <summary>
	/// Course 13 puts its five par-3 levels in a block at the end, levels 5 to 9, summing 4 × 2 + 5
	/// × 3 = 23.
	/// </summary>
	public const int par13_1 = 2;
	public const int par13_2 = 2;
	public const int par13_3 = 2;
	public const int par13_4 = 2;
	public const int par13_5 = 3;
	public const int par13_6 = 3;
	public const int par13_7 = 3;
	public const int par13_8 = 3;
	public const int par13_9 = 3;

	public const int par14_1 = 3;
	public const int par14_2 = 2;
	public const int par14_3 = 2;
	public const int par14_4 = 3;
	public const int par14_5 = 2;
	public const int par14_6 = 3;
	public const int par14_7 = 2;
	public const int par14_8 = 3;
	public const int par14_9 = 3;

	/// <summary>
	/// The last base course has par 3 at levels 4, 6, 8 and 9, totalling 5 × 2 + 4 × 3 = 22.
	/// </summary>
	public const int par15_1 = 2;
	public const int par15_2 = 2;
	public const int par15_3 = 2;
	public const int par15_4 = 3;
	public const int par15_5 = 2;
	public const int par15_6 = 3;
	public const int par15_7 = 2;
	public const int par15_8 = 3;
	public const int par15_9 = 3;

	/// <summary>
	/// The B set repeats the same course and level grid with a B suffix and holds values from 3 to
	/// 5. For every course and level the B par is at least the base par: par1_7 is 3 and par1_7B is
	/// 4, while par2_8 and par2_8B are both 3. Course 1 totals 29 here against 19 in the base set.
	/// </summary>
	public const int par1_1B = 3;
	public const int par1_2B = 3;
	public const int par1_3B = 3;
	public const int par1_4B = 3;
	public const int par1_5B = 3;
	public const int par1_6B = 3;
	public const int par1_7B = 4;
	public const int par1_8B = 3;
	public const int par1_9B = 4;

	public const int par2_1B = 3;
	public const int par2_2B = 4;
	public const int par2_3B = 4;
	public const int par2_4B = 3;
	public const int par2_5B = 3;
	public const int par2_6B = 4;
	public const int par2_7B = 4;
	public const int par2_8B = 3;
	public const int par2_9B = 4;

	public const int par3_1B = 4;
	public const int par3_2B = 4;
	public const int par3_3B = 3;
	public const int par3_4B = 4;
	public const int par3_5B = 3;
	public const int par3_6B = 4;
	public const int par3_7B = 3;
	public const int par3_8B = 3;
	/// <summary>
	/// par3_9B is the first par 5 in the B set, and course 3 totals 33 here.
	/// </summary>
	public const int par3_9B = 5;

	public const int par4_1B = 4;
	public const int par4_2B = 3;
	public const int par4_3B = 4;
	public const int par4_4B = 3;
	public const int par4_5B = 4;
	public const int par4_6B = 4;
	public const int par4_7B = 3;
	public const int par4_8B = 4;
	public const int par4_9B = 4;

	public const int par5_1B = 3;
	public const int par5_2B = 4;
	public const int par5_3B = 4;
	public const int par5_4B = 4;
	public const int par5_5B = 4;
	public const int par5_6B = 4;
	public const int par5_7B = 3;
	public const int par5_8B = 3;
	public const int par5_9B = 4;

	public const int par6_1B = 3;
	public const int par6_2B = 4;
	public const int par6_3B = 4;
	public const int par6_4B = 3;
	public const int par6_5B = 4;
	public const int par6_6B = 3;
	/// <summary>
	/// Course 6 has two par-5 levels in the B set, levels 7 and 9, for a total of 35.
	/// </summary>
	public const int par6_7B = 5;
	public const int par6_8B = 4;
	public const int par6_9B = 5;

	public const int par7_1B = 3;
	public const int par7_2B = 4;
	public const int par7_3B = 4;
	public const int par7_4B = 4;
	public const int par7_5B = 3;
	public const int par7_6B = 5;
	public const int par7_7B = 3;
	public const int par7_8B = 4;
	public const int par7_9B = 3;

	public const int par8_1B = 4;
	public const int par8_2B = 4;
	public const int par8_3B = 3;
	public const int par8_4B = 4;
	public const int par8_5B = 4;
	public const int par8_6B = 4;
	public const int par8_7B = 4;
	public const int par8_8B = 5;
	public const int par8_9B = 3;

	public const int par9_1B = 4;
	public const int par9_2B = 4;
	public const int par9_3B = 3;
	public const int par9_4B = 4;
	public const int par9_5B = 4;
	public const int par9_6B = 4;
	public const int par9_7B = 3;
	public const int par9_8B = 4;
	public const int par9_9B = 5;

	/// <summary>
	/// Course 10 is the only course whose nine B pars are all equal, each 3, for a total of 27. Its
	/// base pars at levels 4, 5, 8 and 9 are also 3, so those four levels have the same par in both
	/// sets.
	/// </summary>
	public const int par10_1B = 3;
	public const int par10_2B = 3;
	public const int par10_3B = 3;
	public const int par10_4B = 3;
	public const int par10_5B = 3;
	public const int par10_6B = 3;
	public const int par10_7B = 3;
	public const int par10_8B = 3;
	public const int par10_9B = 3;

	/// <summary>
	/// Course 11 has the largest B total, 5 + 4 + 3 + 5 + 4 + 4 + 4 + 3 + 4 = 36, with par 5 at
	/// levels 1 and 4.
	/// </summary>
	public const int par11_1B = 5;
	public const int par11_2B = 4;
	public const int par11_3B = 3;
	public const int par11_4B = 5;
	public const int par11_5B = 4;
	public const int par11_6B = 4;
	public const int par11_7B = 4;
	public const int par11_8B = 3;
	public const int par11_9B = 4;

	/// <summary>
	/// Course 12 has par 5 at levels 3 and 5 in the B set and totals 35, the same as courses 6, 8,
	/// 9 and 13.
	/// </summary>
	public const int par12_1B = 3;
	public const int par12_2B = 4;
	public const int par12_3B = 5;
	public const int par12_4B = 4;
	public const int par12_5B = 5;
	public const int par12_6B = 4;
	public const int par12_7B = 4;
	public const int par12_8B = 3;
	public const int par12_9B = 3;

	public const int par13_1B = 3;
	public const int par13_2B = 3;
	public const int par13_3B = 4;
	public const int par13_4B = 4;
	public const int par13_5B = 5;
	public const int par13_6B = 5;
	public const int par13_7B = 4;
	public const int par13_8B = 4;
	public const int par13_9B = 3;

	public const int par14_1B = 4;
	public const int par14_2B = 4;
	public const int par14_3B = 3;
	public const int par14_4B = 4;
	public const int par14_5B = 3;
	public const int par14_6B = 5;
	public const int par14_7B = 3;
	public const int par14_8B = 4;
	public const int par14_9B = 3;

	/// <summary>
	/// The last B course has no level above par 4 and totals 30.
	/// </summary>
	public const int par15_1B = 3;
	public const int par15_2B = 3;
	public const int par15_3B = 4;
	public const int par15_4B = 4;
	public const int par15_5B = 3;
	public const int par15_6B = 3;
	public const int par15_7B = 4;
	public const int par15_8B = 3;
	public const int par15_9B = 3;

	/// <summary>
	/// Gold values come one per course, gold1 to gold15 matching title1 to title15. All of them are
	/// negative, from -10 down to -15, with gold12 the lowest at -15 and -11 shared by courses 2,
	/// 4, 6 and 7.
	/// </summary>
	public const int gold1 = -10;
	public const int gold2 = -11;
	public const int gold3 = -12;
	public const int gold4 = -11;
	public const int gold5 = -13;
	public const int gold6 = -11;
	public const int gold7 = -11;
	public const int gold8 = -12;
	public const int gold9 = -14;
	public const int gold10 = -13;
	public const int gold11 = -13;
	public const int gold12 = -15;
	public const int gold13 = -14;
	public const int gold14 = -14;
	public const int gold15 = -13;

	/// <summary>
	/// The B golds for courses 1 to 9 all share one value, -9.
	/// </summary>
	public const int gold1B = -9;
	public const int gold2B = -9;
	public const int gold3B = -9;
	public const int gold4B = -9;
	public const int gold5B = -9;
	public const int gold6B = -9;
	public const int gold7B = -9;
	public const int gold8B = -9;
	public const int gold9B = -9;

	/// <summary>
	/// Courses 10 to 15 share -12 in the B set. Every B gold is greater than the base gold of its
	/// course: gold12B is -12 against gold12 at -15, a gap of 3, and gold9B is -9 against gold9 at
	/// -14, a gap of 5.
	/// </summary>
	public const int gold10B = -12;
	public const int gold11B = -12;
	public const int gold12B = -12;
	public const int gold13B = -12;
	public const int gold14B = -12;
	public const int gold15B = -12;

	/// <summary>
	/// This is user-facing message text. The single quotes around Go Pro sit inside a double-quoted
	/// C# literal and need no escaping.
	/// </summary>
	public const string console_go_pro = "You need to 'Go Pro' to use these features!";
}
