using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// Scene-surviving singleton that plays the menu music unless the music is muted. SoundManager
/// stops it and starts it again when the music mute is toggled.
/// </summary>
public class MusicManager : MonoBehaviour {

	public static MusicManager instance = null;
	public AudioSource auMenu;
	float fadeTime = 1f;
	float volume;

	void Awake() {
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy(gameObject);
		}
		DontDestroyOnLoad(gameObject);
	}

	void Start() {
		// The volume set on the source is the level a fade-in rises to.
		volume = auMenu.volume;
		if (!ObscuredPrefs.GetBool("musicIsMutedPref")) {
			auMenu.Play();
		}
	}

	/// <summary>
	/// Raises the volume from 0 to its set level over fadeTime seconds of real time, so a paused
	/// game does not hold it back.
	/// </summary>
	public IEnumerator FadeInMusic(AudioSource au) {
		float t = 0f;
		au.volume = 0f;
		while (t < fadeTime) {
			t += Time.unscaledDeltaTime;
			au.volume = volume * Mathf.Clamp01(t / fadeTime);
			yield return null;
		}
	}
}
