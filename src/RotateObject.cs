/*
 * Spins a sprite endlessly about the z axis with LeanTween and starts it fully transparent. Start
 * normalises rotTime to a positive value, using 9.6 seconds when it is zero. RotateCollectable
 * then turns clockwise if rotateCW is set, otherwise anticlockwise if rotateAntiCW is set, and
 * otherwise does nothing.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {

    public bool rotateCW;
    public bool rotateAntiCW;
    public float rotTime; // default 9.6

	// Use this for initialization
	void Start () {
        GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
        if (rotTime != 0){
            rotTime = Mathf.Abs(rotTime);
        }else{
            rotTime = 9.6f;
        }
        RotateCollectable();
	}

    public void RotateCollectable(){
        if (rotateCW){
            LeanTween.rotateAround(gameObject,new Vector3(0f,0f,360f),-360,rotTime).setLoopClamp();
        }else if (rotateAntiCW){
            LeanTween.rotateAround(gameObject,new Vector3(0f,0f,360f),360,rotTime).setLoopClamp();
        }
    }
}
