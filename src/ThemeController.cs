/*
 * Drives a theme-selection screen. Each button handler plays a click, asks ThemeManager to step
 * one index (whole theme, pattern, ball colour, trail colour or splash colour), then refreshes the
 * matching preview image. Each Update method maps an index from 1 to 15 to the matching ThemeData
 * field and copies the result back into ThemeManager's current sprite or colour, so ThemeManager
 * holds what the preview shows. An index outside 1 to 15 leaves the image unchanged, and that
 * unchanged value is still written back. ThemeData must fill its fields in Awake before this Start
 * reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeController : MonoBehaviour {

	ThemeManager theMan;
	ThemeData td;
	SoundManager sndMan;
	/// <summary>
	/// Public, but Start replaces them with images found by hierarchy path, so values set in the
	/// Inspector are overwritten.
	/// </summary>
	public Image thePattern, theBall, theTrail, theSplash;

	void Start() {
		theMan = FindObjectOfType<ThemeManager>();
		td = FindObjectOfType<ThemeData>();
		sndMan = FindObjectOfType<SoundManager>();

		// Each path must exist under Canvas or GetComponent is called on null and Start fails.
		thePattern = GameObject.Find("Canvas/Pattern/PatternSprite").GetComponent<Image>();
		theBall = GameObject.Find("Canvas/Color/ColorSprite").GetComponent<Image>();
		theTrail = GameObject.Find("Canvas/Trail/TrailSprite").GetComponent<Image>();
		theSplash = GameObject.Find("Canvas/Splash/SplashSprite").GetComponent<Image>();

		// UpdateTheme runs first, and the four per-part updates then overwrite it with the
		// separately stored pattern, ball, trail and splash indices. The individual choices
		// therefore win on screen, for example theme 2 with ball 5 shows color5.
		UpdateTheme();
		UpdatePattern();
		UpdateBall();
		UpdateTrail();
		UpdateSplash();
	}
		
	/// <summary>
	/// The same pattern is used by all eight handlers: click sound, index change in ThemeManager,
	/// then a redraw of only the affected preview.
	/// </summary>
	public void IncreasePattern() {
		sndMan.PlayClick();
		theMan.IncreasePattern();
		UpdatePattern();
	}

	public void DecreasePattern() {
		sndMan.PlayClick();
		theMan.DecreasePattern();
		UpdatePattern();
	}

	public void IncreaseBall() {
		sndMan.PlayClick();
		theMan.IncreaseBall();
		UpdateBall();
	}

	public void DecreaseBall() {
		sndMan.PlayClick();
		theMan.DecreaseBall();
		UpdateBall();
	}

	public void IncreaseTrail() {
		sndMan.PlayClick();
		theMan.IncreaseTrail();
		UpdateTrail();
	}

	public void DecreaseTrail() {
		sndMan.PlayClick();
		theMan.DecreaseTrail();
		UpdateTrail();
	}

	public void IncreaseSplash() {
		sndMan.PlayClick();
		theMan.IncreaseSplash();
		UpdateSplash();
	}

	public void DecreaseSplash() {
		sndMan.PlayClick();
		theMan.DecreaseSplash();
		UpdateSplash();
	}

	/// <summary>
	/// Changing the theme redraws all four previews together but does not change the per-part index
	/// numbers held in ThemeManager.
	/// </summary>
	public void IncreaseTheme() {
		sndMan.PlayClick();
		theMan.IncreaseTheme();
		UpdateTheme();
	}

	public void DecreaseTheme() {
		sndMan.PlayClick();
		theMan.DecreaseTheme();
		UpdateTheme();
	}

	/// <summary>
	/// Picks the sprite for currentPatternNum, for example 3 selects td.pattern3, and stores it as
	/// ThemeManager's currentPattern.
	/// </summary>
	void UpdatePattern() {
		int num = theMan.currentPatternNum;
		if (num == 1) {
			thePattern.sprite = td.pattern1;
		} else if (num == 2) {
			thePattern.sprite = td.pattern2;
		} else if (num == 3) {
			thePattern.sprite = td.pattern3;
		} else if (num == 4) {
			thePattern.sprite = td.pattern4;
		} else if (num == 5) {
			thePattern.sprite = td.pattern5;
		} else if (num == 6) {
			thePattern.sprite = td.pattern6;
		} else if (num == 7) {
			thePattern.sprite = td.pattern7;
		} else if (num == 8) {
			thePattern.sprite = td.pattern8;
		} else if (num == 9) {
			thePattern.sprite = td.pattern9;
		} else if (num == 10) {
			thePattern.sprite = td.pattern10;
		} else if (num == 11) {
			thePattern.sprite = td.pattern11;
		} else if (num == 12) {
			thePattern.sprite = td.pattern12;
		} else if (num == 13) {
			thePattern.sprite = td.pattern13;
		} else if (num == 14) {
			thePattern.sprite = td.pattern14;
		} else if (num == 15) {
			thePattern.sprite = td.pattern15;
		}
		// Written back even when no branch matched, so ThemeManager keeps whatever sprite the
		// preview had.
		theMan.currentPattern = thePattern.sprite;
	}

	/// <summary>
	/// Ball, trail and splash use the same 1 to 15 lookup, but on Image.color instead of the
	/// sprite.
	/// </summary>
	void UpdateBall() {
		int num = theMan.currentBallNum;
		if (num == 1) {
			theBall.color = td.color1;
		} else if (num == 2) {
			theBall.color = td.color2;
		} else if (num == 3) {
			theBall.color = td.color3;
		} else if (num == 4) {
			theBall.color = td.color4;
		} else if (num == 5) {
			theBall.color = td.color5;
		} else if (num == 6) {
			theBall.color = td.color6;
		} else if (num == 7) {
			theBall.color = td.color7;
		} else if (num == 8) {
			theBall.color = td.color8;
		} else if (num == 9) {
			theBall.color = td.color9;
		} else if (num == 10) {
			theBall.color = td.color10;
		} else if (num == 11) {
			theBall.color = td.color11;
		} else if (num == 12) {
			theBall.color = td.color12;
		} else if (num == 13) {
			theBall.color = td.color13;
		} else if (num == 14) {
			theBall.color = td.color14;
		} else if (num == 15) {
			theBall.color = td.color15;
		}
		// Saves the tint from the preview, so ThemeManager gets exactly the colour that was
		// applied.
		theMan.currentBall = theBall.color;
	}

	void UpdateTrail() {
		int num = theMan.currentTrailNum;
		if (num == 1) {
			theTrail.color = td.trail1;
		} else if (num == 2) {
			theTrail.color = td.trail2;
		} else if (num == 3) {
			theTrail.color = td.trail3;
		} else if (num == 4) {
			theTrail.color = td.trail4;
		} else if (num == 5) {
			theTrail.color = td.trail5;
		} else if (num == 6) {
			theTrail.color = td.trail6;
		} else if (num == 7) {
			theTrail.color = td.trail7;
		} else if (num == 8) {
			theTrail.color = td.trail8;
		} else if (num == 9) {
			theTrail.color = td.trail9;
		} else if (num == 10) {
			theTrail.color = td.trail10;
		} else if (num == 11) {
			theTrail.color = td.trail11;
		} else if (num == 12) {
			theTrail.color = td.trail12;
		} else if (num == 13) {
			theTrail.color = td.trail13;
		} else if (num == 14) {
			theTrail.color = td.trail14;
		} else if (num == 15) {
			theTrail.color = td.trail15;
		}
		theMan.currentTrail = theTrail.color;
	}

	void UpdateSplash() {
		int num = theMan.currentSplashNum;
		if (num == 1) {
			theSplash.color = td.splash1;
		} else if (num == 2) {
			theSplash.color = td.splash2;
		} else if (num == 3) {
			theSplash.color = td.splash3;
		} else if (num == 4) {
			theSplash.color = td.splash4;
		} else if (num == 5) {
			theSplash.color = td.splash5;
		} else if (num == 6) {
			theSplash.color = td.splash6;
		} else if (num == 7) {
			theSplash.color = td.splash7;
		} else if (num == 8) {
			theSplash.color = td.splash8;
		} else if (num == 9) {
			theSplash.color = td.splash9;
		} else if (num == 10) {
			theSplash.color = td.splash10;
		} else if (num == 11) {
			theSplash.color = td.splash11;
		} else if (num == 12) {
			theSplash.color = td.splash12;
		} else if (num == 13) {
			theSplash.color = td.splash13;
		} else if (num == 14) {
			theSplash.color = td.splash14;
		} else if (num == 15) {
			theSplash.color = td.splash15;
		}
		theMan.currentSplash = theSplash.color;
	}

	/// <summary>
	/// Applies the pattern and all three colours from a single index, so theme 7 uses pattern7,
	/// color7, trail7 and splash7.
	/// </summary>
	void UpdateTheme() {
		int num = theMan.currentTheme;
		if (num == 1) {
			thePattern.sprite = td.pattern1;
			theBall.color = td.color1;
			theTrail.color = td.trail1;
			theSplash.color = td.splash1;
		} else if (num == 2) {
			thePattern.sprite = td.pattern2;
			theBall.color = td.color2;
			theTrail.color = td.trail2;
			theSplash.color = td.splash2;
		} else if (num == 3) {
			thePattern.sprite = td.pattern3;
			theBall.color = td.color3;
			theTrail.color = td.trail3;
			theSplash.color = td.splash3;
		} else if (num == 4) {
			thePattern.sprite = td.pattern4;
			theBall.color = td.color4;
			theTrail.color = td.trail4;
			theSplash.color = td.splash4;
		} else if (num == 5) {
			thePattern.sprite = td.pattern5;
			theBall.color = td.color5;
			theTrail.color = td.trail5;
			theSplash.color = td.splash5;
		} else if (num == 6) {
			thePattern.sprite = td.pattern6;
			theBall.color = td.color6;
			theTrail.color = td.trail6;
			theSplash.color = td.splash6;
		} else if (num == 7) {
			thePattern.sprite = td.pattern7;
			theBall.color = td.color7;
			theTrail.color = td.trail7;
			theSplash.color = td.splash7;
		} else if (num == 8) {
			thePattern.sprite = td.pattern8;
			theBall.color = td.color8;
			theTrail.color = td.trail8;
			theSplash.color = td.splash8;
		} else if (num == 9) {
			thePattern.sprite = td.pattern9;
			theBall.color = td.color9;
			theTrail.color = td.trail9;
			theSplash.color = td.splash9;
		} else if (num == 10) {
			thePattern.sprite = td.pattern10;
			theBall.color = td.color10;
			theTrail.color = td.trail10;
			theSplash.color = td.splash10;
		} else if (num == 11) {
			thePattern.sprite = td.pattern11;
			theBall.color = td.color11;
			theTrail.color = td.trail11;
			theSplash.color = td.splash11;
		} else if (num == 12) {
			thePattern.sprite = td.pattern12;
			theBall.color = td.color12;
			theTrail.color = td.trail12;
			theSplash.color = td.splash12;
		} else if (num == 13) {
			thePattern.sprite = td.pattern13;
			theBall.color = td.color13;
			theTrail.color = td.trail13;
			theSplash.color = td.splash13;
		} else if (num == 14) {
			thePattern.sprite = td.pattern14;
			theBall.color = td.color14;
			theTrail.color = td.trail14;
			theSplash.color = td.splash14;
		} else if (num == 15) {
			thePattern.sprite = td.pattern15;
			theBall.color = td.color15;
			theTrail.color = td.trail15;
			theSplash.color = td.splash15;
		}
		// All four current values are refreshed together, keeping ThemeManager in step with the
		// four previews after a theme change.
		theMan.currentPattern = thePattern.sprite;
		theMan.currentBall = theBall.color;
		theMan.currentTrail = theTrail.color;
		theMan.currentSplash = theSplash.color;
	}
}
