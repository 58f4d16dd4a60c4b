/*
 * Activates canv, then shows an advertisement only when the ad service reports one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class Nova : MonoBehaviour {

    [SerializeField]
    private GameObject canv;

    public void pojavise()
    {

        
        canv.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
       
        
    }
}
