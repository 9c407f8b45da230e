/*
 * A juggling ball with randomised physics and size. When it hits spikes it leaves player.balls and
 * asks for replacements. A firework plays unless battery saver is on, then the last score is shown
 * and the running score is reset.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class JuggleBall : MonoBehaviour {

    private JugglePlayerController player;

    private GameObject tarPar;
    private Rigidbody2D rb;
    private SoundManager sndMan;

    private float dia;

    private bool batterySaver;

    // Use this for initialization
    void Start()
    {

        if (ObscuredPrefs.HasKey("batterySaver"))
        {
            batterySaver = ObscuredPrefs.GetBool("batterySaver");
        }
        else
        {
            batterySaver = false;
        }

        rb = GetComponent<Rigidbody2D>();
        // Each ball gets its own mass, drag, spin damping and gravity, so balls fall and slow at
        // different rates.
        rb.mass = Random.Range(0.4f, 0.6f);
        rb.drag = Random.Range(0.5f, 1.25f);
        rb.angularDrag = Random.Range(0.25f, 0.75f);
        rb.gravityScale = Random.Range(0.1f, 0.4f);

        player = FindObjectOfType<JugglePlayerController>();

        transform.rotation = Quaternion.Euler(0, 0, Random.Range(0, 360));

        tarPar = Resources.Load("Particles/FireworkParticle") as GameObject;

        sndMan = FindObjectOfType<SoundManager>();

        // The integer overload excludes the maximum, so the diameter is 3, 4, 5 or 6.
        dia = Random.Range(3, 7);

        transform.localScale = new Vector3(dia, dia, dia);

    }

    void OnCollisionEnter2D(Collision2D c)
    {
        if (c.gameObject.CompareTag("Spikes"))
        {

            sndMan.PlayRespawn();

            // Removal comes first, so the counts below no longer include this ball. With one ball
            // left, one new ball is added; with none left, two are added.
            player.balls.Remove(gameObject);

            if (player.balls.Count == 1)
            {
                player.OneNewBall();
            }
            if (player.balls.Count == 0)
            {
                player.TwoNewBalls();
            }

            if (!batterySaver)
            {
                GameObject tarParIns = Instantiate(tarPar, transform.position, transform.rotation) as GameObject;
                // The firework is destroyed after 10 seconds.
                Destroy(tarParIns, 10);
            }

            // Earlier tweens are cancelled first so the fade and pulse restart from the start
            // colour when balls drop in quick succession.
            LeanTween.cancel(player.LastScoreUI.gameObject);
            player.LastScoreUI.text = player.theScore.ToString();
            player.LastScoreUI.color = player.startCol;
            LeanTween.textColor(player.LastScoreUI.GetComponent<RectTransform>(), player.endCol, player.showScoreTime);
            LeanTween.scaleX(player.LastScoreUI.gameObject, 1.1f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
            LeanTween.scaleY(player.LastScoreUI.gameObject, 1.1f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
            player.theScore = 0;
            player.ScoreUI.text = player.theScore.ToString();

            Destroy(gameObject);



        }
    }
}
