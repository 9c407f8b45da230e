/*
 * Public methods that activate or deactivate this GameObject.
 */
using UnityEngine;

public class EnableObject : MonoBehaviour
{
	public void enableObject ()
	{
		gameObject.SetActive (true);
	}

	public void disableObject ()
	{
		gameObject.SetActive (false);
	}
}
