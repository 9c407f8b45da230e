using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds a top collider and left and right bumpers around the camera view at start.
/// </summary>
public class BumperMaker : MonoBehaviour {

    Vector2 screenSize; //Height and width of screen in world units

    public float colDepth = 4;
    public float zPosition; //z-depth of Colliders
    float worldHeight = 500;//How far to extend upper and lower colliders into air.

    Transform topCollider, leftCollider, rightCollider; //Collider transforms
    Vector3 cameraPos; //Position of camera.

    MySceneManager msm;
    FreePlayManager fpMan;

    //CREATE BUMPER OBJECTS
    void Start()
    {
        // The side bumpers are always built; only their active state depends on mode and scene. &&
        // binds tighter than ||, so the juggle scene always gets bumpers. msm must exist in every
        // scene, because gameMode is read before the scene name.
        Scene scene = SceneManager.GetActiveScene();
        string sceneName = scene.name;
        
        // Reference my scene manager
        msm = FindObjectOfType<MySceneManager>();
        // Reference FreePlayManager
        fpMan = FindObjectOfType<FreePlayManager>();

        //Top Collider
        topCollider = new GameObject().transform; //Make the topCollider object
        topCollider.name = "TopCollider"; // change name
        // BoxCollider2D, so only 2D physics bodies hit these colliders.
        topCollider.gameObject.AddComponent<BoxCollider2D>(); //Add  box collider so ball can hit
        topCollider.parent = transform; //Parent collider relative to the collider maker position.
        // Read once, so the colliders don't follow a camera that moves after Start.
        cameraPos = Camera.main.transform.position; //Get camera position once for convenience

        //Calculate screen size in world units
        //left = bottom left of screen
        //right = bottom right of screen
        //up = top of screen
        screenSize.x = Vector2.Distance(Camera.main.ScreenToWorldPoint(new Vector2(0, 0)), Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0))) * .5f;
        // Half the visible height in world units, e.g. a 10-unit tall view gives 5.
        screenSize.y = Vector2.Distance(Camera.main.ScreenToWorldPoint(new Vector2(0, 0)), Camera.main.ScreenToWorldPoint(new Vector2(0, Screen.height))) * .5f;

        //Position top collider after calculating screen size
        //Multiply by two on x-axis because we store half-width (reduces multiplication)
        //Scale top collider to specified depth.
        topCollider.localScale = new Vector3(screenSize.x * 2, colDepth, colDepth);
        //Need to take into account the height of the collider so it is moved properly, hence subtract height of camera
        //Also need to take into account the length of the side colliders shortened the top one, so divide it's height by two and add it to y.
        //Need to take into account the extra length we added when we created the side colliders, so take into account worldHeight which was half on each side
        topCollider.position = new Vector3(cameraPos.x, cameraPos.y + (screenSize.y + (worldHeight * 2) - colDepth) + topCollider.localScale.y * .5f, zPosition);

        // If free mode course
        if (msm.gameMode == 3 && fpMan.bumpersOn || sceneName == "0-juggle")
        {
            MakeBumpers(); //Make the bumpers
            EnableBumpers();
        }
        else
        {
            // EnableBumpers and DisableBumpers need the colliders to exist, so they are built in
            // both cases.
            MakeBumpers(); //Make the bumpers
            DisableBumpers();
        }
        
    }

    //Create Bumpers on the left and right
    void MakeBumpers()
    {
        rightCollider = new GameObject().transform; //Make transform obj
        leftCollider = new GameObject().transform;
        rightCollider.name = "RightCollider"; //name obj
        leftCollider.name = "LeftCollider";

        // Tagged Ground, unlike the top collider, which keeps the default tag.
        leftCollider.gameObject.tag = "Ground";
        rightCollider.gameObject.tag = "Ground";

        // The inner face of each bumper lies on the screen edge: its centre x is half-width plus
        // half of colDepth from the camera.
        rightCollider.gameObject.AddComponent<BoxCollider2D>(); //add collider
        leftCollider.gameObject.AddComponent<BoxCollider2D>();

        // Height (half-height + worldHeight) * 2 with the centre worldHeight above the camera
        // spans from half-height below the camera upward. With half-height 5 it runs from -5 to
        // 1005 relative to the camera.
        rightCollider.parent = transform; //parent the colliders to this object
        leftCollider.parent = transform;

        //Scale colliders based on screen size but make them a bit larger as the ball can move such a long distance forward and once it reaches
        //an extent we want it to start bouncing off the top collider and going back down. This is the same as well for left and right
        rightCollider.localScale = new Vector3(colDepth, (screenSize.y + worldHeight) * 2, colDepth);
        //Normal calculation similar to top collider except that it's for Vector2 to continue extension of length of the colliders.
        rightCollider.position = new Vector3((cameraPos.x) + screenSize.x + rightCollider.localScale.x * .5f, (cameraPos.y) + worldHeight, zPosition);

        //Similar to previous comments except for left
        leftCollider.localScale = new Vector3(colDepth, (screenSize.y + worldHeight) * 2, colDepth);
        //Normal calculation similar to top collider except that it's for Vector2 to continue extension of length of the colliders.
        leftCollider.position = new Vector3((cameraPos.x) - screenSize.x - leftCollider.localScale.x * .5f, (cameraPos.y) + worldHeight, zPosition);
    }
	//Enable Bumpers
	public void EnableBumpers ()
    {
		// Call only after MakeBumpers; before that the collider fields are null.
		leftCollider.gameObject.SetActive (true);
		rightCollider.gameObject.SetActive(true);
	}
	//Disable Bumpers
	public void DisableBumpers()
    {
		leftCollider.gameObject.SetActive(false);
		rightCollider.gameObject.SetActive(false);
	}
}
