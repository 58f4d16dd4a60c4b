/*
 * Initializes the advertisement service in Awake so later readiness checks and Show calls have it.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class Reklame : MonoBehaviour {

    void Awake()
    {
        Advertisement.Initialize("YOUR_GAME_ID");
    }
}
