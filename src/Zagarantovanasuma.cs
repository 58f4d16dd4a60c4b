/*
 * Opens the tier screen. PozoviSumu is called from Potvrda before the count is raised; when the
 * count is 4 or 9, it swaps glavni for zat and starts IMena.zovi.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Zagarantovanasuma : MonoBehaviour {
    public GameObject zat;
    public GameObject glavni;
    public Text text1;
    [SerializeField]
    private IMena kon;
    public Izadji iz;

    public void PozoviSumu()
    {
        if(score.nabroju == 4 || score.nabroju == 9)
        {
            glavni.SetActive(false);
            zat.SetActive(true);
            kon.zovi();
        }
    }
}
