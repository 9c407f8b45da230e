using UnityEngine;

/// <summary>
/// Marks the free-play practice buttons panel. LevelManager and HitTarget only find it to slide
/// its object in and out, so it needs no members.
/// </summary>
public class PracticeGUIController : MonoBehaviour
{
}
