/*
 * Picks the attached Text component's message once at start, based on whether stored hasBoughtGame
 * equals 1.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class ThemesInfoText : MonoBehaviour {

	void Start () {
        // Any other stored value shows the buy-or-unlock prompt.
        if (ObscuredPrefs.GetInt("hasBoughtGame") == 1)
        {
            this.GetComponent<Text>().text = "create a custom theme";
        }
        else { this.GetComponent<Text>().text = "buy game or unlock courses for themes"; }
        
    }
	
}
