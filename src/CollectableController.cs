using System.Collections;
using UnityEngine;

/// <summary>
/// A star of the boost modes. The ball must collect every star before the target ends the hole.
/// LevelManager rolls the stars in and puts them back on restart.
/// </summary>
public class CollectableController : MonoBehaviour {

    public Vector3 originalPosition;
    public bool isSmall;

    SoundManager sndMan;

    void Awake() {
        // Taken in Awake, before LevelManager.Start can move or scale anything.
        originalPosition = transform.position;
        sndMan = FindObjectOfType<SoundManager>();
    }

    /// <summary>
    /// Grows from nothing to its size after the delay, with a star sound, and starts its spin.
    /// </summary>
    public void AnimInCollectable(float delay) {
        float size = MyConstants.normalCollectableStar;
        if (isSmall) {
            size = MyConstants.smallCollectableStar;
        }
        transform.localScale = new Vector3(0f, 0f, size);
        LeanTween.scaleX(gameObject, size, 0.3f).setEase(LeanTweenType.easeOutBack).setDelay(delay);
        LeanTween.scaleY(gameObject, size, 0.3f).setEase(LeanTweenType.easeOutBack).setDelay(delay);
        StartCoroutine(StarSoundAfter(delay));
        SpinAndShine();
    }

    IEnumerator StarSoundAfter(float delay) {
        yield return new WaitForSeconds(delay);
        PlayStar();
    }

    /// <summary>
    /// Idle spin, one anticlockwise turn every 9.6 s, looping as RotateObject does.
    /// </summary>
    public void SpinAndShine() {
        LeanTween.rotateAround(gameObject, new Vector3(0f, 0f, 360f), 360, 9.6f).setLoopClamp();
    }

    /// <summary>
    /// Collected by the player ball: counted once, since the collider is switched off, then it
    /// shrinks away. LevelManager.ResetCollectables switches the collider back on.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {
        if (other.CompareTag("Player")) {
            other.GetComponent<PlayerController>().collected++;
            PlayStar();
            GetComponent<CircleCollider2D>().enabled = false;
            LeanTween.scaleX(gameObject, 0f, 0.2f).setEase(LeanTweenType.easeInCubic);
            LeanTween.scaleY(gameObject, 0f, 0.2f).setEase(LeanTweenType.easeInCubic);
        }
    }

    // One of the three star sounds at random, so a run of stars does not repeat one clip.
    void PlayStar() {
        int star = Random.Range(1, 4);
        if (star == 1) {
            sndMan.PlayStar1();
        } else if (star == 2) {
            sndMan.PlayStar2();
        } else {
            sndMan.PlayStar3();
        }
    }
}
