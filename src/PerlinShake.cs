using System.Collections;
using UnityEngine;

/// <summary>
/// On the camera: a short shake from Perlin noise that fades out and puts the camera back where it
/// stood.
/// </summary>
public class PerlinShake : MonoBehaviour {

    float duration = 0.4f;
    float magnitude = 0.3f;
    float speed = 20f;
    Vector3 originalPos;

    void Start() {
        originalPos = transform.localPosition;
    }

    public void PlayShake() {
        StartCoroutine(Shake());
    }

    /// <summary>
    /// Runs on real time, so a slowed or stopped game still ends the shake. The offset shrinks to
    /// nothing over the duration.
    /// </summary>
    IEnumerator Shake() {
        float elapsed = 0f;
        float seed = Random.Range(0f, 100f);
        while (elapsed < duration) {
            elapsed += Time.unscaledDeltaTime;
            float damper = 1f - Mathf.Clamp01(elapsed / duration);
            float x = (Mathf.PerlinNoise(seed, elapsed * speed) * 2f - 1f) * magnitude * damper;
            float y = (Mathf.PerlinNoise(seed + 50f, elapsed * speed) * 2f - 1f) * magnitude * damper;
            transform.localPosition = originalPos + new Vector3(x, y, 0f);
            yield return null;
        }
        transform.localPosition = originalPos;
    }
}
