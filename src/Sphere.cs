using UnityEngine;

/// <summary>
/// The ball's input flags, set and cleared by HudmanagerScript's buttons.
/// </summary>
public class Sphere : MonoBehaviour {
    public bool passButtonEnded;
    public bool shootButtonEnded;
}
