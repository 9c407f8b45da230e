/// <summary>
/// Holds the string identifiers for achievements and leaderboards as public compile-time constants,
/// grouped under two section comments. Each name combines a place with a mode, classic or boost.
/// Achievement names end in _unlocked or _master, and place-specific leaderboard names end in
/// _speedrun. The class only stores the values: nothing here reads, checks or groups them, so
/// callers must pick the constant they need by name. C# const values are copied into each calling
/// assembly when it is compiled, so a changed value only takes effect after every assembly that
/// uses it is rebuilt.
/// </summary>
public static class Constants {
	
	// Achievement IDs
	public const string achievement_cable_beach_classic_unlocked = "CgkIndrbsOMLEAIQJQ";
	/// <summary>
	/// The entries are not ordered by place, mode or suffix, so the constants for one place are
	/// spread across the list. Find an entry by its name, not by its position near related entries.
	/// </summary>
	public const string achievement_glenhaven_boost_master = "CgkIndrbsOMLEAIQUw";
	/// <summary>
	/// oak_park and oak_park_ii are separate name prefixes, each with its own constants. The same
	/// holds for fairmount and fairmount_ii, so an edit to one prefix does not carry over to the
	/// other.
	/// </summary>
	public const string achievement_oak_park_boost_master = "CgkIndrbsOMLEAIQTw";
	/// <summary>
	/// Both suffixes appear for the same place and mode. For example, middleton_boost has an
	/// _unlocked entry here and a _master entry further down, and each has its own value.
	/// </summary>
	public const string achievement_middleton_boost_unlocked = "CgkIndrbsOMLEAIQSg";
	public const string achievement_fairmount_boost_master = "CgkIndrbsOMLEAIQUA";
	public const string achievement_glenhaven_classic_master = "CgkIndrbsOMLEAIQEA";
	public const string achievement_sandy_gulf_classic_master = "CgkIndrbsOMLEAIQEw";
	public const string achievement_sandy_gulf_classic_unlocked = "CgkIndrbsOMLEAIQGg";
	public const string achievement_abbey_fields_boost_unlocked = "CgkIndrbsOMLEAIQQw";
	public const string achievement_glenhaven_classic_unlocked = "CgkIndrbsOMLEAIQFw";
	public const string achievement_crescent_bay_boost_master = "CgkIndrbsOMLEAIQWA";
	public const string achievement_westport_classic_master = "CgkIndrbsOMLEAIQJg";
	public const string achievement_westport_classic_unlocked = "CgkIndrbsOMLEAIQJA";
	public const string achievement_castlecreek_boost_unlocked = "CgkIndrbsOMLEAIQQg";
	public const string achievement_foxrock_classic_master = "CgkIndrbsOMLEAIQHA";
	/// <summary>
	/// Within one place, the classic and boost entries are separate constants with separate values.
	/// Changing abbey_fields_classic_master leaves abbey_fields_boost_master untouched.
	/// </summary>
	public const string achievement_abbey_fields_classic_master = "CgkIndrbsOMLEAIQDw";
	public const string achievement_pine_grove_classic_unlocked = "CgkIndrbsOMLEAIQGQ";
	public const string achievement_sandy_gulf_boost_master = "CgkIndrbsOMLEAIQVg";
	public const string achievement_foxrock_classic_unlocked = "CgkIndrbsOMLEAIQGw";
	public const string achievement_pine_grove_boost_master = "CgkIndrbsOMLEAIQVQ";
	public const string achievement_middleton_classic_master = "CgkIndrbsOMLEAIQIw";
	public const string achievement_cable_beach_boost_unlocked = "CgkIndrbsOMLEAIQTA";
	public const string achievement_castlecreek_classic_master = "CgkIndrbsOMLEAIQDg";
	public const string achievement_cable_beach_boost_master = "CgkIndrbsOMLEAIQWw";
	public const string achievement_oak_park_ii_classic_unlocked = "CgkIndrbsOMLEAIQKg";
	public const string achievement_foxrock_boost_master = "CgkIndrbsOMLEAIQVw";
	public const string achievement_oak_park_ii_boost_master = "CgkIndrbsOMLEAIQXA";
	public const string achievement_crescent_bay_classic_unlocked = "CgkIndrbsOMLEAIQIA";
	public const string achievement_liberty_peaks_boost_master = "CgkIndrbsOMLEAIQVA";
	public const string achievement_liberty_peaks_boost_unlocked = "CgkIndrbsOMLEAIQRQ";
	public const string achievement_abbey_fields_boost_master = "CgkIndrbsOMLEAIQUg";
	public const string achievement_abbey_fields_classic_unlocked = "CgkIndrbsOMLEAIQFg";
	public const string achievement_castlecreek_classic_unlocked = "CgkIndrbsOMLEAIQFQ";
	public const string achievement_fairmount_classic_master = "CgkIndrbsOMLEAIQDQ";
	public const string achievement_fairmount_classic_unlocked = "CgkIndrbsOMLEAIQFA";
	/// <summary>
	/// fairmount_ii has four achievement constants, one for each pairing of classic or boost with
	/// unlocked or master. They are spread over this line and several later ones.
	/// </summary>
	public const string achievement_fairmount_ii_classic_master = "CgkIndrbsOMLEAIQLQ";
	public const string achievement_fairmount_ii_classic_unlocked = "CgkIndrbsOMLEAIQKw";
	public const string achievement_pine_grove_classic_master = "CgkIndrbsOMLEAIQEg";
	public const string achievement_westport_boost_master = "CgkIndrbsOMLEAIQWg";
	public const string achievement_westport_boost_unlocked = "CgkIndrbsOMLEAIQSw";
	public const string achievement_sandy_gulf_boost_unlocked = "CgkIndrbsOMLEAIQRw";
	public const string achievement_fairmount_ii_boost_unlocked = "CgkIndrbsOMLEAIQTg";
	public const string achievement_cable_beach_classic_master = "CgkIndrbsOMLEAIQJw";
	public const string achievement_oak_park_classic_master = "CgkIndrbsOMLEAIQDA";
	public const string achievement_fairmount_boost_unlocked = "CgkIndrbsOMLEAIQQQ";
	public const string achievement_liberty_peaks_classic_unlocked = "CgkIndrbsOMLEAIQGA";
	public const string achievement_crescent_bay_classic_master = "CgkIndrbsOMLEAIQIg";
	public const string achievement_pine_grove_boost_unlocked = "CgkIndrbsOMLEAIQRg";
	public const string achievement_middleton_boost_master = "CgkIndrbsOMLEAIQWQ";
	public const string achievement_crescent_bay_boost_unlocked = "CgkIndrbsOMLEAIQSQ";
	public const string achievement_foxrock_boost_unlocked = "CgkIndrbsOMLEAIQSA";
	public const string achievement_middleton_classic_unlocked = "CgkIndrbsOMLEAIQIQ";
	public const string achievement_castlecreek_boost_master = "CgkIndrbsOMLEAIQUQ";
	public const string achievement_glenhaven_boost_unlocked = "CgkIndrbsOMLEAIQRA";
	public const string achievement_oak_park_ii_boost_unlocked = "CgkIndrbsOMLEAIQTQ";
	public const string achievement_fairmount_ii_boost_master = "CgkIndrbsOMLEAIQXQ";
	public const string achievement_oak_park_ii_classic_master = "CgkIndrbsOMLEAIQLA";
	/// <summary>
	/// This is the last achievement constant. Because the order of const declarations has no effect
	/// on their values or use, a new entry can go anywhere in this block as long as its name stays
	/// unique.
	/// </summary>
	public const string achievement_liberty_peaks_classic_master = "CgkIndrbsOMLEAIQEQ";

	// Leaderboard IDs
	public const string leaderboard_abbey_fields_boost_speedrun = "CgkIndrbsOMLEAIQNQ";
	/// <summary>
	/// Every place prefix used by the achievements has exactly two leaderboard constants here, one
	/// ending in classic_speedrun and one in boost_speedrun. That gives thirty place-specific
	/// leaderboard entries in total.
	/// </summary>
	public const string leaderboard_cable_beach_classic_speedrun = "CgkIndrbsOMLEAIQKQ";
	public const string leaderboard_glenhaven_boost_speedrun = "CgkIndrbsOMLEAIQNg";
	public const string leaderboard_sandy_gulf_classic_speedrun = "CgkIndrbsOMLEAIQCQ";
	public const string leaderboard_middleton_boost_speedrun = "CgkIndrbsOMLEAIQPA";
	public const string leaderboard_westport_classic_speedrun = "CgkIndrbsOMLEAIQKA";
	public const string leaderboard_crescent_bay_boost_speedrun = "CgkIndrbsOMLEAIQOw";
	public const string leaderboard_foxrock_boost_speedrun = "CgkIndrbsOMLEAIQOg";
	public const string leaderboard_fairmount_classic_speedrun = "CgkIndrbsOMLEAIQAw";
	public const string leaderboard_fairmount_ii_boost_speedrun = "CgkIndrbsOMLEAIQQA";
	public const string leaderboard_westport_boost_speedrun = "CgkIndrbsOMLEAIQPQ";
	public const string leaderboard_abbey_fields_classic_speedrun = "CgkIndrbsOMLEAIQBQ";
	public const string leaderboard_sandy_gulf_boost_speedrun = "CgkIndrbsOMLEAIQOQ";
	public const string leaderboard_fairmount_boost_speedrun = "CgkIndrbsOMLEAIQMw";
	public const string leaderboard_pine_grove_boost_speedrun = "CgkIndrbsOMLEAIQOA";
	public const string leaderboard_foxrock_classic_speedrun = "CgkIndrbsOMLEAIQHQ";
	public const string leaderboard_fairmount_ii_classic_speedrun = "CgkIndrbsOMLEAIQLw";
	public const string leaderboard_pine_grove_classic_speedrun = "CgkIndrbsOMLEAIQCA";
	/// <summary>
	/// This name has no place or mode part, unlike the speedrun entries around it. Any code that
	/// builds or matches names from a place and a mode will not reach it.
	/// </summary>
	public const string leaderboard_juggle_score = "CgkIndrbsOMLEAIQMQ";
	public const string leaderboard_cable_beach_boost_speedrun = "CgkIndrbsOMLEAIQPg";
	public const string leaderboard_crescent_bay_classic_speedrun = "CgkIndrbsOMLEAIQHg";
	public const string leaderboard_castlecreek_classic_speedrun = "CgkIndrbsOMLEAIQBA";
	/// <summary>
	/// This name carries a mode but no place. Code that picks a leaderboard from a place and a mode
	/// has to treat it separately from the per-place speedrun entries.
	/// </summary>
	public const string leaderboard_boost_score = "CgkIndrbsOMLEAIQMA";
	public const string leaderboard_oak_park_classic_speedrun = "CgkIndrbsOMLEAIQAg";
	public const string leaderboard_castlecreek_boost_speedrun = "CgkIndrbsOMLEAIQNA";
	public const string leaderboard_middleton_classic_speedrun = "CgkIndrbsOMLEAIQHw";
	public const string leaderboard_liberty_peaks_boost_speedrun = "CgkIndrbsOMLEAIQNw";
	public const string leaderboard_glenhaven_classic_speedrun = "CgkIndrbsOMLEAIQBg";
	public const string leaderboard_liberty_peaks_classic_speedrun = "CgkIndrbsOMLEAIQBw";
	public const string leaderboard_oak_park_ii_classic_speedrun = "CgkIndrbsOMLEAIQLg";
	/// <summary>
	/// This is the classic counterpart of boost_score, also with no place in its name. Together
	/// with boost_score and juggle_score, these are the only three leaderboard constants not tied
	/// to a place.
	/// </summary>
	public const string leaderboard_classic_score = "CgkIndrbsOMLEAIQAQ";
	public const string leaderboard_oak_park_ii_boost_speedrun = "CgkIndrbsOMLEAIQPw";
	/// <summary>
	/// This is the last leaderboard constant. Renaming any constant in this class changes its
	/// public name and breaks every caller that refers to it, while changing only its value leaves
	/// the name intact.
	/// </summary>
	public const string leaderboard_oak_park_boost_speedrun = "CgkIndrbsOMLEAIQMg";
}
