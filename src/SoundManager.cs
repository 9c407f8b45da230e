/*
 * Keeps one persistent audio player for short sound effects and holds the two mute settings. Awake
 * keeps the first instance across scene loads and destroys any later copy. It loads each clip into
 * the native pool, keeps the returned IDs, and restores both mute flags from prefs. Each Play
 * method is skipped while isMuted is set. The fixed-volume effects pick a random volume within a
 * narrow band on each call, and the Jump, JuggleKick and Ping variants take their volume from the
 * caller. The music flag is separate, and muteMusic starts or stops the menu track through
 * MusicManager.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;



public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Static reference to the surviving copy, so other scripts can reach it without searching the
	/// scene.
	/// </summary>
	public static SoundManager instance = null; 
	/// <summary>
	/// Handles returned by AndroidNativeAudio.load, one per clip. They are passed back to play.
	/// </summary>
	int clickID, pingID, pingWaterID, jumpID, jumpWaterID, juggleKickID, respawnID, greenID, whiteID, redID, completeID, star1ID, star2ID, star3ID;
	public bool isMuted, musicIsMuted;
	MusicManager muMan;

	void Awake() {

		// A second copy is destroyed and stops here, so the kept pool and its clip IDs stay valid.
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);

		// Looked up once here, so muteMusic relies on this same MusicManager for as long as this
		// object lives.
		muMan = FindObjectOfType<MusicManager>();
				
		// make pool and load audio files and get the IDs for them
		AndroidNativeAudio.makePool(5);

		clickID = AndroidNativeAudio.load("ana_click.wav", false);
		pingID = AndroidNativeAudio.load("ana_ping.wav", false);
		pingWaterID = AndroidNativeAudio.load("ana_pingWater.wav", false);
		jumpID = AndroidNativeAudio.load("ana_jump.wav", false);
		jumpWaterID = AndroidNativeAudio.load("ana_jumpWater.wav", false);
		juggleKickID = AndroidNativeAudio.load("ana_juggleKick.wav", false);
		respawnID = AndroidNativeAudio.load("ana_respawn.wav", false);
		greenID = AndroidNativeAudio.load("ana_green.wav", false);
		whiteID = AndroidNativeAudio.load("ana_white.wav", false);
		redID = AndroidNativeAudio.load("ana_red.wav", false);
		completeID = AndroidNativeAudio.load("ana_complete.wav", false);
		star1ID = AndroidNativeAudio.load("ana_star1.wav", false);
		star2ID = AndroidNativeAudio.load("ana_star2.wav", false);
		star3ID = AndroidNativeAudio.load("ana_star3.wav", false);

		// A missing key is written back as false, so the key exists on every later launch.
		if (ObscuredPrefs.HasKey("isMutedPref")) {
			isMuted = ObscuredPrefs.GetBool("isMutedPref");
		} else {
			isMuted = false;
			ObscuredPrefs.SetBool("isMutedPref", isMuted);
		}

		if (ObscuredPrefs.HasKey("musicIsMutedPref")) {
			musicIsMuted = ObscuredPrefs.GetBool("musicIsMutedPref");
		} else {
			musicIsMuted = false;
			ObscuredPrefs.SetBool("musicIsMutedPref", musicIsMuted);
		}

	}

	public void PlayClick() {
		if ( !isMuted ) {
			// Each click gets a volume from 0.2 to 0.25, so repeated taps sound a little
			// different.
			float tempVol = Random.Range(0.2f, 0.25f);
			AndroidNativeAudio.play(clickID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayStar1() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.6f, 0.9f);
			AndroidNativeAudio.play(star1ID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayStar2() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.6f, 0.9f);
			AndroidNativeAudio.play(star2ID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayStar3() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.6f, 0.9f);
			AndroidNativeAudio.play(star3ID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}



	/// <summary>
	/// The caller sets the volume, so it can scale the sound to the game's state.
	/// </summary>
	public void PlayJump(float vol) {
		if ( !isMuted ) {
			AndroidNativeAudio.play(jumpID, vol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayJumpWater(float vol) {
		if ( !isMuted ) {
			AndroidNativeAudio.play(jumpWaterID, vol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayJuggleKick(float vol) {
		if ( !isMuted ) {
			AndroidNativeAudio.play(juggleKickID, vol, -1.0f, 1, 0, 1.0f);
		}
	}
		


	public void PlayGreen() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.4f, 0.45f);
			AndroidNativeAudio.play(greenID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayWhite() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.4f, 0.45f);
			AndroidNativeAudio.play(whiteID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayRed() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.4f, 0.45f);
			AndroidNativeAudio.play(redID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}

	public void PlayComplete() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.4f, 0.45f);
			AndroidNativeAudio.play(completeID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}

	/// <summary>
	/// The fourth argument is 100 here and 1 in the other play calls.
	/// </summary>
	public void PlayPing(float vol) {
		if ( !isMuted ) {
			AndroidNativeAudio.play(pingID, vol, -1.0f, 100, 0, 1.0f);
		}
	}

	public void PlayPingWater(float vol) {
		if ( !isMuted ) {
			AndroidNativeAudio.play(pingWaterID, vol, -1.0f, 100, 0, 1.0f);
		}
	}

	public void PlayRespawn() {
		if ( !isMuted ) {
			float tempVol = Random.Range(0.7f, 0.8f);
			AndroidNativeAudio.play(respawnID, tempVol, -1.0f, 1, 0, 1.0f);
		}
	}



	/// <summary>
	/// Toggles the sound-effect mute and saves it. The click is played only after unmuting, because
	/// PlayClick stays silent while isMuted is true.
	/// </summary>
	public void muteAll() {
		if ( !isMuted ) {
			isMuted = true;
			ObscuredPrefs.SetBool("isMutedPref", isMuted);
		} else {
			isMuted = false;
			ObscuredPrefs.SetBool("isMutedPref", isMuted);
			PlayClick();
		}
	}

	/// <summary>
	/// Gives click feedback first when effects are audible. The music flag is toggled separately
	/// from isMuted.
	/// </summary>
	public void muteMusic() {
		if ( !isMuted ) {
			PlayClick();
		}
		if ( !musicIsMuted ) {
			musicIsMuted = true;
			ObscuredPrefs.SetBool("musicIsMutedPref", musicIsMuted);
			muMan.auMenu.Stop();
		} else {
			musicIsMuted = false;
			ObscuredPrefs.SetBool("musicIsMutedPref", musicIsMuted);
			// Unmuting restarts auMenu and runs FadeInMusic as a coroutine on this persistent
			// object.
			muMan.auMenu.Play();
			StartCoroutine(muMan.FadeInMusic(muMan.auMenu));
		}
	}

}
