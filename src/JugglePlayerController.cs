using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Player puck for juggle mode: reads the drag, flings the puck, counts ball kicks as score, resets
/// on spikes and spawns splatter and particle effects unless battery saver is on.
/// </summary>
public class JugglePlayerController : MonoBehaviour {

    ThemeManager tm;
    SoundManager sndMan;

    //neat fun stuff
    GameObject splatter1;
    GameObject splatter2;
    GameObject splatter3;
    GameObject splatter4;
    GameObject splatter5;
    GameObject splatter6;
    GameObject splatter7;
    GameObject splatter8;
    //Objects so I can instantiate the prefab

    List<GameObject> splatterPrefabList = new List<GameObject>();

    int prefabIndex;
    //which random splat we pick

    private int maxDecals = 1000;

    int splatCount;
    //counter so I don't spawn infinite decals

    Color splashColor;
    //The global variable for Juggle Mode splash colors -- set via ThemeManager
    Color thisSplash;
    //A local variable that's set to splashColor -- allows for color variation

    public float minDecalMag;
    //minimum magnitude required for decal spawn
    public float decalSizeDenom;
    //used to calculate splat size -- higher = smaller splats

    GameObject splatterParent;
    //parent for spawned splatters

    Vector3 mousePos;
    Vector3 mag;
    Vector3 shot;
    Vector3 result;
    Vector3 originalPos;
    //positional vectors used in math dealing with the line and shot force

    LineRenderer line;
    //line properties
    public Material targetMaterial;
    public Material fadedMaterial;

    bool invertedControlsOn;
    //used to change launcher control style

    Rigidbody2D rb;
    float vel;
    CircleCollider2D myCollider;
    public bool respawnable;
    //other, general stuff

    GameObject debPar1;
    ParticleSystem debrisParticle1;
    ParticleSystem.EmissionModule debParPsEm;

    GameObject debPar2;
    ParticleSystem debrisParticle2;
    ParticleSystem.EmissionModule debParPsEm2;

    GameObject debPar3;
    ParticleSystem debrisParticle3;
    ParticleSystem.EmissionModule debParPsEm3;
    //particle properties and objects::: Used to run debris collision particle!

    GameObject killPar;
    ParticleSystem killParticle;
    ParticleSystem.EmissionModule killParEm;
    //particle properties and objects::: Used to run play death particle!

    Material trail;
    float minLen;
    //line arrow stuff

    float moveSpeed;
    //force and velocity stuff (set in code, to easily change later)

    Vector3 start = new Vector3(0, 0, 0);
    bool alive = true;

    public float screenRatio; //changes for retina resolutions
    public float widthOrtho;  //changes for retina resolutions
    //used to keep right side of screen respawn somewhere in the middle

    Text scoreText;
    GameObject rIcn;
    public bool restartsFlashing;

    //countdown stuff
    GameObject marker;
    SpriteRenderer markerSprite;
    float markerOffset;

    Text powerUI;
    public bool inWater;
    public bool inSand;
    public Text ScoreUI;
    public Text LastScoreUI;
    public float showScoreTime = 3f;
    public Color startCol = new Color(1, 1, 1, 0.75f);
    public Color endCol = new Color(1, 1, 1, 0);
    public Text RecordUI;

    public int theScore;
    public int theRecord;

    GameObject jugBall;
    public List<GameObject> balls = new List<GameObject>();
    GameObject firstBall;
    GameObject secondBall;
    public int numOfBalls;
    GameObject tarPar;

    bool devMode;
    public bool noBalls;
    bool batterySaver;

    void Start() {
        if (ObscuredPrefs.HasKey("batterySaver"))
        {
            batterySaver = ObscuredPrefs.GetBool("batterySaver");
        }
        else
        {
            batterySaver = false;
        }

        if (ObscuredPrefs.HasKey("InvertedControlsOn")) {
            invertedControlsOn = ObscuredPrefs.GetBool("InvertedControlsOn");
        }
        else {
            invertedControlsOn = false;
        }

        tm = FindObjectOfType<ThemeManager>();
        sndMan = FindObjectOfType<SoundManager>();

        marker = Instantiate(Resources.Load("OffscreenMarker")) as GameObject;
        Vector3 markerPos = this.transform.position;
        markerPos.y = Camera.main.orthographicSize - 0.25f;
        marker.transform.position = markerPos;
        markerOffset = 0.2f;
        marker.name = "OffScreenMarker";
        markerSprite = marker.GetComponent<SpriteRenderer>();
        
        //Normal mode Pattern and Colors:
        if (devMode == false) {
            this.GetComponent<SpriteRenderer>().sprite = tm.currentPattern;
            this.GetComponent<SpriteRenderer>().color = tm.currentBall;
            trail = this.GetComponent<TrailRenderer>().material;
            trail.SetColor("_Color", tm.currentTrail);
        }
        //Pattern and Color Manager -> Developer Mode
        else if (devMode == true) {
            this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("patterns/halves");
            this.GetComponent<SpriteRenderer>().color = new Color(255f / 255f, 218f / 255f, 74f / 255f, 255f / 255f);
            trail = this.GetComponent<TrailRenderer>().material;
            trail.SetColor("_Color", new Color(253f / 255f, 255f / 255f, 149f / 255f, 255f / 255f));
        }

        debPar1 = Instantiate(Resources.Load("Particles/DebrisParticle") as GameObject);
        //object instance
        debPar1.name = "Debris Particle 1";
        debrisParticle1 = debPar1.GetComponent<ParticleSystem>();
        // All three debris systems share tm.currentSplash unless random FX recolours them per hit.
        debrisParticle1.startColor = tm.currentSplash;
        //Color Manager currentSplash
        debParPsEm = debrisParticle1.emission;
        //make sure that the particle system can emit a burst
        debParPsEm.enabled = true;

        debPar2 = Instantiate(Resources.Load("Particles/DebrisParticle") as GameObject);
        //object instance
        debPar2.name = "Debris Particle 2";
        debrisParticle2 = debPar2.GetComponent<ParticleSystem>();
        debrisParticle2.startColor = tm.currentSplash;
        //Color Manager currentSplash
        debParPsEm2 = debrisParticle2.emission;
        //make sure that the particle system can emit a burst
        debParPsEm2.enabled = true;

        debPar3 = Instantiate(Resources.Load("Particles/DebrisParticle") as GameObject);
        //object instance
        debPar3.name = "Debris Particle 3";
        debrisParticle3 = debPar3.GetComponent<ParticleSystem>();
        debrisParticle3.startColor = tm.currentSplash;
        //Color Manager currentSplash
        debParPsEm3 = debrisParticle3.emission;
        //make sure that the particle system can emit a burst
        debParPsEm3.enabled = true;

        //Pattern and Color Manager -> Developer Mode
        if (devMode == true) {
            debrisParticle1.startColor = new Color(255f / 255f, 218f / 255f, 74f / 255f, 255f / 255f);
            debrisParticle2.startColor = new Color(255f / 255f, 218f / 255f, 74f / 255f, 255f / 255f);
            debrisParticle3.startColor = new Color(255f / 255f, 218f / 255f, 74f / 255f, 255f / 255f);
        }

        killPar = Instantiate(Resources.Load("Particles/KillParticle") as GameObject);
        //object instance
        killPar.name = "Kill Particle";
        killParticle = killPar.GetComponent<ParticleSystem>();
        killParticle.startColor = tm.currentSplash;
        //Color Manager currentSplash
        killParEm = killParticle.emission;
        //make sure that the particle system can emit a burst
        killParEm.enabled = true;

        //Pattern and Color Manager -> Developer Mode
        if (devMode == true) {
            killParticle.startColor = new Color(255f / 255f, 218f / 255f, 74f / 255f, 255f / 255f);
        }

        minLen = 0.2f;
        //minimum length of line for the force arrow to show
        //shorter in devmode for quicker testing
        if (devMode == true) { minLen = 0.1f; }

        splatter1 = Resources.Load("Splatters/Splatter1") as GameObject;
        splatter2 = Resources.Load("Splatters/Splatter2") as GameObject;
        splatter3 = Resources.Load("Splatters/Splatter3") as GameObject;
        splatter4 = Resources.Load("Splatters/Splatter4") as GameObject;
        splatter5 = Resources.Load("Splatters/Splatter5") as GameObject;
        splatter6 = Resources.Load("Splatters/Splatter6") as GameObject;
        splatter7 = Resources.Load("Splatters/Splatter7") as GameObject;
        splatter8 = Resources.Load("Splatters/Splatter8") as GameObject;
        //load the individual splatter prefabs

        splatter1.GetComponent<SpriteRenderer>().color = tm.currentSplash;
        splatter2.GetComponent<SpriteRenderer>().color = tm.currentSplash;
        splatter3.GetComponent<SpriteRenderer>().color = tm.currentSplash;
        splatter4.GetComponent<SpriteRenderer>().color = tm.currentSplash;
        splatter5.GetComponent<SpriteRenderer>().color = tm.currentSplash;
        splatter6.GetComponent<SpriteRenderer>().color = tm.currentSplash;
        splatter7.GetComponent<SpriteRenderer>().color = tm.currentSplash;
        splatter8.GetComponent<SpriteRenderer>().color = tm.currentSplash;

        splashColor = tm.currentSplash;
        thisSplash = splashColor;

        //So I can use some random-ish numbers to spawn splatters
        splatterPrefabList.Add(splatter1);
        splatterPrefabList.Add(splatter2);
        splatterPrefabList.Add(splatter3);
        splatterPrefabList.Add(splatter4);
        splatterPrefabList.Add(splatter5);
        splatterPrefabList.Add(splatter6);
        splatterPrefabList.Add(splatter7);
        splatterPrefabList.Add(splatter8);

        prefabIndex = Random.Range(0, splatterPrefabList.Count);

        // decal counters
        splatCount = 0;

        moveSpeed = 55; //155 for native speed in launch-->67

        rb = GetComponent<Rigidbody2D>();

        rb.mass = 0.4f;
        rb.drag = 0.75f;
        rb.angularDrag = 0.35f;
        rb.gravityScale = 2.2f;


        //because my puck is a bit too big for juggle mode
        transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
        // Random starting spin so the pattern sprite does not always face the same way.
        transform.rotation = Quaternion.Euler(0f, 0f, Random.Range(0, 360));


        //Used to offset the x coordinate of the camera to find the right side edge of the screen
        //Used for spawns when the right side of the screen is empty (no walls)
        screenRatio = (float)Screen.width / (float)Screen.height;
        // Half the visible world width: orthographic size is half the height, times width over
        // height.
        widthOrtho = Camera.main.orthographicSize * screenRatio;

        // Used to keep track of score in juggle mode:

        if (ObscuredPrefs.HasKey("juggleRecordPref")) {
            theRecord = ObscuredPrefs.GetInt("juggleRecordPref");
        }
        else {
            theRecord = 0;
            // Writes 0 on first run so the key exists for later reads.
            ObscuredPrefs.SetInt("juggleRecordPref", theRecord);
        }



        //score + ui
        ScoreUI = GameObject.Find("ScoreUI").GetComponent<Text>();
        RecordUI = GameObject.Find("RecordUI").GetComponent<Text>();


        ScoreUI.text = theScore.ToString();
        RecordUI.text = theRecord.ToString();

        tarPar = Resources.Load("Particles/FireworkParticle") as GameObject;
        jugBall = Resources.Load("JuggleBall") as GameObject;

        // Second ball starts much higher (y 18 against 4) so the two arrive one after the other.
        // Random.Range with ints excludes 8, so x is -8 to 7.
        GameObject firstBall = Instantiate(jugBall, new Vector3(Random.Range(-8, 8), 4, 1), Quaternion.Euler(0f, 0f, Random.Range(0, 360))) as GameObject;
        balls.Add(firstBall);
        GameObject secondBall = Instantiate(jugBall, new Vector3(Random.Range(-8, 8), 18, 1), Quaternion.Euler(0f, 0f, Random.Range(0, 360))) as GameObject;
        balls.Add(secondBall);

        noBalls = false;


        originalPos = transform.position;

        minDecalMag = 1.5f;
        decalSizeDenom = 15f;

        // All decals are parented here so they share one container in the scene.
        splatterParent = Instantiate(Resources.Load("Splatters") as GameObject);
        splatterParent.name = "SplatterParent";

    }//end of start

    //constant update: Line Draw!

    void Update() {

        OffScreenMarker();

        //Mouse Input F.S.M.
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = -8f;

        if (Input.GetMouseButtonDown(0) && line == null) {//touch start
            start = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            start.z = -8f;
            createLine();
        }

        else if (Input.GetMouseButton(0) && line != null) {//drag
            shot = start - mousePos;
            line.SetPosition(0, start);
            line.SetPosition(1, mousePos);

            if (shot.magnitude > minLen) {
                line.material = targetMaterial;
            }
            else {
                line.material = fadedMaterial;
            }

            // The force is the drag vector reversed (start minus finger), so the puck flies
            // opposite the drag, scaled by moveSpeed.
            result = shot * moveSpeed;
        }

        else if (Input.GetMouseButtonUp(0) && line != null) {//touch end

            Destroy(GameObject.Find("line"));
            line = null;

            // Uses >= here while the drag colouring uses >, so a shot exactly at minLen fires
            // while its line is shown faded.
            if (shot.magnitude >= minLen) {
                // Velocity is zeroed before the force so each fling starts fresh rather than
                // adding to the current motion.
                rb.velocity = Vector3.zero;
                rb.AddForce(result);
                // Jump sound volume grows with drag length: a shot of 0.2 gives about 0.05, and 12
                // gives 0.06.
                float forceAmount = shot.magnitude / 1200f + 0.05f;
                sndMan.PlayJump(forceAmount);

            }//make sure the arrow was actually drawn

        }

        else if (GameObject.Find("line") != null) {//touch end

            Destroy(GameObject.Find("line"));
            line = null;

        }
    }

    //create a new ball when all balls have been killed

    public void OneNewBall() {
        GameObject thisBall = Instantiate(jugBall, new Vector3(Random.Range(-8, 8), 14, 1), Quaternion.Euler(0f, 0f, Random.Range(0, 360))) as GameObject;
        balls.Add(thisBall);
    }

    /// <summary>
    /// Clears the list without destroying its contents, so callers must destroy the old balls
    /// first.
    /// </summary>
    public void TwoNewBalls() {
        balls.Clear();
        GameObject thisBall = Instantiate(jugBall, new Vector3(Random.Range(-8, 8), 14, 1), Quaternion.Euler(0f, 0f, Random.Range(0, 360))) as GameObject;
        balls.Add(thisBall);
        GameObject secondBall = Instantiate(jugBall, new Vector3(Random.Range(-8, 8), 24, 1), Quaternion.Euler(0f, 0f, Random.Range(0, 360))) as GameObject;
        balls.Add(secondBall);
        alive = true;
    }

    /// <summary>
    /// The trail is turned off while the puck teleports back and re-enabled after 0.22 s, so no
    /// streak is drawn across the screen.
    /// </summary>
    IEnumerator RespawnBall() {
        GetComponent<TrailRenderer>().enabled = false;
        rb.velocity = Vector3.zero;
        rb.angularVelocity = 0f;
        transform.position = originalPos;
        transform.rotation = Quaternion.Euler(0f, 0f, Random.Range(0, 360));
        yield return new WaitForSeconds(0.22f);
        GetComponent<TrailRenderer>().enabled = true;
    }

    void OnCollisionEnter2D(Collision2D col) {

        ContactPoint2D cPoint = col.contacts[0];

        //if we hit a spike
        if (col.gameObject.CompareTag("Spikes") && alive) {
            //Respawn -- properly with a function!
            sndMan.PlayRespawn();
            // alive stays false until TwoNewBalls sets it true again, so further spike contacts in
            // the same event cannot reset twice.
            alive = false;


            if (batterySaver == false) {
                Vector2 KillSpawn = new Vector2(cPoint.point.x, cPoint.point.y);
                if (tm.randomFX == true) {
                    killParticle.startColor = tm.RandomColor(1f, 1f);
                }
                killParticle.transform.position = KillSpawn;
                killParticle.Play();
            }

            StartCoroutine(RespawnBall());

            // Cancelling first stops a fade or bounce from an earlier death still running on the
            // same text while the new one starts.
            LeanTween.cancel(LastScoreUI.gameObject);
            LastScoreUI.text = theScore.ToString();
            LastScoreUI.color = startCol;
            LeanTween.textColor(LastScoreUI.GetComponent<RectTransform>(), endCol, showScoreTime);
            // Ignoring time scale keeps the bounce playing when the game is slowed or frozen.
            LeanTween.scaleX(LastScoreUI.gameObject, 1.1f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);
            LeanTween.scaleY(LastScoreUI.gameObject, 1.1f, 0.15f).setEase(LeanTweenType.easeInOutBounce).setLoopPingPong(1).setIgnoreTimeScale(true);


            theScore = 0;
            ScoreUI.text = theScore.ToString();

            // Every tracked ball is destroyed before TwoNewBalls clears the list, so no stale
            // references stay in balls.
            foreach (GameObject g in balls) {
                if (batterySaver == false) {
                    GameObject particle = Instantiate(tarPar, g.transform.position, g.transform.rotation) as GameObject;
                    if (tm.randomFX == true) {
                        particle.GetComponent<ParticleSystem>().startColor = tm.RandomColor(1f, 1f);
                    }
                    Destroy(particle, 10f);
                }
                Destroy(g);
            }
            TwoNewBalls();
        }

        //Decal Generator
        if (batterySaver == false) {
            if (inWater == false) {
                // Ground and spike hits both spawn a decal above minDecalMag, up to maxDecals.
                if (col.relativeVelocity.magnitude > minDecalMag && splatCount < maxDecals && (col.gameObject.CompareTag("Ground") || col.gameObject.CompareTag("Spikes"))) {
                    Vector2 Spawn = new Vector2(cPoint.point.x, cPoint.point.y);
                    Quaternion rotation = Quaternion.FromToRotation(Vector3.up, cPoint.normal);
                    // Decal size scales with impact speed, capped at 1: a relative speed of 7.5
                    // with decalSizeDenom 15 gives 0.5, and 15 or more gives full size.
                    float scale = col.relativeVelocity.magnitude / decalSizeDenom;
                    if (scale > 1f) {
                        scale = 1f;
                    }
                    GameObject decal = Instantiate(splatterPrefabList[prefabIndex], Spawn, rotation) as GameObject;
                    //add the decal to a handy container
                    decal.transform.parent = splatterParent.transform;
                    decal.transform.localScale = new Vector2(scale, scale);

                    if (tm.randomFX == false) {
                        decal.GetComponent<SpriteRenderer>().color = thisSplash;
                    }
                    else {
                        decal.GetComponent<SpriteRenderer>().color = tm.RandomColor(0.5f, 1f);
                    }

                    float randomFlip = Random.Range(0f, 1f);
                    if (randomFlip >= 0.5f) {
                        decal.GetComponent<SpriteRenderer>().flipX = true;
                    }
                    else {
                        decal.GetComponent<SpriteRenderer>().flipX = false;
                    }

                    // The next splat sprite is picked after spawning, so each decal uses the index
                    // chosen on the previous hit (or in Start for the first).
                    prefabIndex = Random.Range(0, splatterPrefabList.Count);
                    //change out which sprite we're using
                    splatCount++;
                    //increment our counter

                    //set the color 
                    if (tm.randomFX == false) {
                        thisSplash = splashColor;
                        thisSplash.a = Random.Range(0.5f, 1f);
                    }
                    else {
                        thisSplash = tm.RandomColor(0.5f, 1f);
                    }
                }
            }
        } 

        //increment score
        if (col.gameObject.CompareTag("JuggleBall")) {
            sndMan.PlayJuggleKick(Random.Range(0.6f, 1f));
            theScore++;
            ScoreUI.text = theScore.ToString();
            // The record is saved as soon as it is passed, not at death, so quitting mid-run keeps
            // it.
            if (theScore > theRecord) {
                theRecord = theScore;
                RecordUI.text = theRecord.ToString();
                ObscuredPrefs.SetInt("juggleRecordPref", theRecord);
            }

            // One extra ball joins at every multiple of 20 (20, 40, 60...); the count drops back
            // to two when spikes reset the score to 0.
            if (theScore % 20 == 0) {
                GameObject thisBall = Instantiate(jugBall, new Vector3(Random.Range(-8, 8), 24, 1), Quaternion.Euler(0f, 0f, Random.Range(0, 360))) as GameObject;
                balls.Add(thisBall);
            }
        }

        //hit with a bunch of force
        if (batterySaver == false) {
            if (col.relativeVelocity.magnitude > 4f && col.gameObject.CompareTag("Ground")) {
                //move our debPar objects to collider position
                //rotate debPar particle objects to match collider rotation
                //set color debris color
                //play debParFX object

                if (debrisParticle1.isPlaying == false) {
                    debPar1.transform.position = new Vector3(cPoint.point.x, cPoint.point.y, 0f);
                    debPar1.transform.rotation = transform.rotation;
                    if (tm.randomFX == true) {
                        debrisParticle1.startColor = tm.RandomColor(1f, 1f);
                    }
                    debrisParticle1.Play();
                }
                else if (debrisParticle2.isPlaying == false) {
                    debPar2.transform.position = new Vector3(cPoint.point.x, cPoint.point.y, 0f);
                    debPar2.transform.rotation = transform.rotation;
                    if (tm.randomFX == true) {
                        debrisParticle2.startColor = tm.RandomColor(1f, 1f);
                    }
                    debrisParticle2.Play();
                }
                else {
                    debPar3.transform.position = new Vector3(cPoint.point.x, cPoint.point.y, 0f);
                    debPar3.transform.rotation = transform.rotation;
                    if (tm.randomFX == true) {
                        debrisParticle3.startColor = tm.RandomColor(1f, 1f);
                    }
                    debrisParticle3.Play();
                }
            }
        }
    }
    //end OnCollitionEnter2D

    void OffScreenMarker() {
        // The marker shows only once the puck is above the top edge plus markerOffset, and sits
        // 0.25 below that edge at the puck's x.
        if (rb.position.y > Camera.main.orthographicSize + markerOffset) {
            Vector3 markerPos = this.transform.position;
            markerPos.y = Camera.main.orthographicSize - 0.25f;
            marker.transform.position = markerPos;
            // Marker alpha fades as the puck rises: a distance of 1 gives (255 - 30) / 255, about
            // 0.88, and it floors at 0.2 from about 6.8 units up.
            float newFade = 255f - ((Vector2.Distance(marker.transform.position, this.transform.position)) * 30f);
            newFade = newFade / 255f;
            if (newFade < 0.2f) { newFade = 0.2f; }
            if (newFade > 1f) { newFade = 1f; }
            markerSprite.color = new Color(1f, 1f, 1f, newFade);
            marker.SetActive(true);
        }
        else {
            marker.SetActive(false);
        }
    }

    //This draws the line during the touches:
    void createLine() {
        line = new GameObject("line").AddComponent<LineRenderer>();
        line.material = fadedMaterial;
        line.SetVertexCount(2);
        // Inverted controls swap which end of the line is wide, so the arrowhead reads the other
        // way round.
        if (invertedControlsOn == true) {
            line.SetWidth(0.35f, 0.05f);
        }
        else {
            line.SetWidth(0.05f, 0.35f);
        }
        line.useWorldSpace = true;
    }

}
