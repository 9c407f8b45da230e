/*
 * Lets UI events show or hide the object this component sits on.
 */
using UnityEngine;


public class GameGUIController : MonoBehaviour
{
    public void enableObject()
    {
        gameObject.SetActive(true);
    }
    public void disableObject()
    {
        gameObject.SetActive(false);
    }
}
