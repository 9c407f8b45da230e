using UnityEngine;

public class TestingRigidbodyCS : MonoBehaviour
{

    private GameObject ball1;

    // Start is called before the first frame update
    void Start()
    {
        
        ball1 = GameObject.Find("Sphere1");

        // Rotates -90 degrees about the forward axis over one second, once.
        LeanTween.rotateAround(ball1, Vector3.forward, -90, 1);

        // Starts after the rotation ends; -1 repeats the move forever.
        LeanTween.move(ball1,new Vector3(2f,0f,7f),1).setDelay(1).setRepeat(-1);
     
    }

    // Update is called once per frame
    void Update()
    {
     
    }
}
