/*
 * Each frame, panel is active exactly while an advertisement is showing.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class Isshowing : MonoBehaviour {
    public GameObject panel;
    public GameObject key;
    void Update()
    {
        if (Advertisement.isShowing == true)
        {
            panel.SetActive(true);
        }
        else
            panel.SetActive(false);
    }
}
