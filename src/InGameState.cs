/*
 * Holds two public integer scores; the component has no behaviour.
 */
using UnityEngine;

public class InGameState : MonoBehaviour {
    public int score_local;
    public int score_visiting;
}
