/*
 * Sets up a crate's physics, resets it to its start pose, and sleeps its body once it leaves the
 * visible area.
 */
using UnityEngine;

public class CrateController : MonoBehaviour
{
	PlayerController pCon;
	Rigidbody2D crb;
	Vector3 startPos;
	Quaternion startRot;
	float mass = 0.8f;
	float crateWidth = 5f;

	void Start ()
	{
		pCon = FindObjectOfType<PlayerController> ();
		startPos = transform.position;
		startRot = transform.rotation;
		crb = GetComponent<Rigidbody2D> ();
		crb.drag = 0.75f;
		crb.angularDrag = 0.35f;
		crb.gravityScale = 2.2f;
		// Mass varies by ±20% per crate, here from 0.64 to 0.96.
		crb.mass = Random.Range (mass * 0.8f, mass * 1.2f);
	}

	public void ResetCrate ()
	{
		transform.position = startPos;
		transform.rotation = startRot;
		crb.velocity = Vector3.zero;
		crb.angularVelocity = 0;
		// WakeUp restarts simulation in case Update put the body to sleep.
		crb.WakeUp ();
	}

	void Update ()
	{
		if (crb.velocity.magnitude > 0f) {
			// Out of bounds means more than one crate width below the camera's half height, or
			// horizontally past pCon.widthOrtho plus that margin.
			if (crb.position.y < -(Camera.main.orthographicSize + crateWidth) ||
			    crb.position.x > pCon.widthOrtho + crateWidth ||
			    crb.position.x < -(pCon.widthOrtho + crateWidth)) {
				crb.Sleep ();
			}
		}
	}
}
