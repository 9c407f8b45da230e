/*
 * Holds the fixed theme assets: 15 pattern sprites and 15 colours each for ball, trail and splash,
 * numbered 1 to 15 to match ThemeController's branches. Everything is filled in Awake, so scripts
 * reading these fields in Start find them set. Sprites come from the patterns folder under
 * Resources by name. Colours are built from 0–255 channel values divided by 255.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeData : MonoBehaviour {

	/// <summary>
	/// Public so other scripts read them by name. Awake overwrites anything assigned in the
	/// Inspector.
	/// </summary>
	public Sprite pattern1, pattern2, pattern3, pattern4, pattern5, pattern6, pattern7, pattern8, pattern9, pattern10, pattern11, pattern12, pattern13, pattern14, pattern15;
	public Color color1, color2, color3, color4, color5, color6, color7, color8, color9, color10, color11, color12, color13, color14, color15, trail1, trail2, trail3, trail4, trail5, trail6, trail7, trail8, trail9, trail10, trail11, trail12, trail13, trail14, trail15, splash1, splash2, splash3, splash4, splash5, splash6, splash7, splash8, splash9, splash10, splash11, splash12, splash13, splash14, splash15;


	void Awake() {
		// Resources.Load returns null when no sprite exists at the path, so a renamed file leaves
		// the matching pattern field empty.
		pattern1 = Resources.Load<Sprite>("patterns/solid");
		pattern2 = Resources.Load<Sprite>("patterns/halves");
		pattern3 = Resources.Load<Sprite>("patterns/heart");
		pattern4 = Resources.Load<Sprite>("patterns/lifebuoy");
		pattern5 = Resources.Load<Sprite>("patterns/moebius");
		pattern6 = Resources.Load<Sprite>("patterns/paw");
		pattern7 = Resources.Load<Sprite>("patterns/doubled");
		pattern8 = Resources.Load<Sprite>("patterns/eightball");
		pattern9 = Resources.Load<Sprite>("patterns/roundstar");
		pattern10 = Resources.Load<Sprite>("patterns/dollar");
		pattern11 = Resources.Load<Sprite>("patterns/lightning");
		pattern12 = Resources.Load<Sprite>("patterns/plus");
		pattern13 = Resources.Load<Sprite>("patterns/crown");
		pattern14 = Resources.Load<Sprite>("patterns/lips");
		pattern15 = Resources.Load<Sprite>("patterns/square");

		// balls
		color1 = new Color(255f/255f, 218f/255f, 74f/255f);
		// Dividing each channel by 255 maps it into Unity's 0 to 1 range, for example 74/255 ≈
		// 0.29. Without an alpha argument each colour is fully opaque.
		color2 = new Color(74f/255f, 255f/255f, 255f/255f);
		color3 = new Color(255f/255f, 135f/255f, 215f/255f);
		color4 = new Color(1f, 1f, 1f);
		color5 = new Color(67f/255f, 255f/255f, 80f/255f);
		color6 = new Color(160f/255f, 147f/255f, 249f/255f);
		color7 = new Color(255f/255f, 166f/255f, 74f/255f);
		color8 = new Color(67f/255f, 255f/255f, 189f/255f);
		color9 = new Color(255f/255f, 90f/255f, 90f/255f);
		color10 = new Color(194f/255f, 253f/255f, 82f/255f);
		color11 = new Color(55f/255f, 90f/255f, 90f/255f);
		color12 = new Color(250f/255f, 250f/255f, 150f/255f);
		color13 = new Color(96f/255f, 96f/255f, 96f/255f);
		color14 = new Color(255f/255f, 154f/255f, 185f/255f);
		color15 = new Color(184f/255f, 180f/255f, 255f/255f);

		// trails 
		trail1 = new Color(253f/255f, 255f/255f, 149f/255f);
		trail2 = new Color(166f/255f, 255f/255f, 255f/255f);
		trail3 = new Color(255f/255f, 173f/255f, 236f/255f);
		// Channel values written straight as 0 to 1 numbers would be identical; /255 just keeps
		// the 0–255 notation readable.
		trail4 = new Color(240f/255f, 240f/255f, 240f/255f);
		trail5 = new Color(140f/255f, 255f/255f, 149f/255f);
		trail6 = new Color(166f/255f, 154f/255f, 249f/255f);
		trail7 = new Color(255f/255f, 210f/255f, 164f/255f);
		trail8 = new Color(160f/255f, 255f/255f, 222f/255f);
		trail9 = new Color(255f/255f, 136f/255f, 136f/255f);
		trail10 = new Color(222f/255f, 253f/255f, 163f/255f);
		trail11 = new Color(70f/255f, 90f/255f, 90f/255f);
		trail12 = new Color(250f/255f, 250f/255f, 200f/255f);
		trail13 = new Color(126f/255f, 126f/255f, 126f/255f);
		trail14 = new Color(255f/255f, 154f/255f, 185f/255f);
		trail15 = new Color(184f/255f, 180f/255f, 255f/255f);

		// Color is a struct, so each splash gets its own copy of the ball colour, and later
		// changes to one field do not affect the other.
		splash1 = color1;
		splash2 = color2;
		splash3 = color3;
		splash4 = color4;
		splash5 = color5;
		splash6 = color6;
		splash7 = color7;
		splash8 = color8;
		splash9 = color9;
		splash10 = color10;
		splash11 = color11;
		splash12 = color12;
		splash13 = color13;
		splash14 = color14;
		splash15 = color15;

	}


}
