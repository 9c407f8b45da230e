/*
 * Hides its object's sprite on wake while leaving the object active.
 */
using UnityEngine;

public class HideResMagic : MonoBehaviour
{
    private void Awake()
    {
        GetComponent<SpriteRenderer>().enabled = false;
    }
}
