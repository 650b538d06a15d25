using UnityEngine;

/// <summary>
/// Marks UI content that is switched by its distance from an NGUI panel. The graphs only turn the
/// component itself on and off (its enabled flag); nothing else of it is called.
/// </summary>
public class UIActivateAtDistanceFromPanel : MonoBehaviour
{
}
