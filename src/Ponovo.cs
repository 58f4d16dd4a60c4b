/*
 * Restarts play from the results screen. igrajponovo shows an ad if one is ready, turns every
 * prize panel off, and swaps pob back for pane and gla. It then re-enables the four answer and
 * three lifeline buttons and sets the static flag false.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Ponovo : MonoBehaviour
{

    public Pitanja pita;
    public GameObject gla;
    public GameObject pane;
    public GameObject pob;
    [SerializeField]
    private Blinkovanjesuma blinkovanje;
    public Button aod;
    public Button bod;
    public Button cod;
    public Button dod;
    public Button publik;
    public Button poziv;
    public Button pola;
    public static bool flag = true;

    public void igrajponovo()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        blinkovanje.iskljuci_sve();
        pob.SetActive(false);
        pane.SetActive(true);
        gla.SetActive(true);
        aod.interactable = true;
        bod.interactable = true;
        cod.interactable = true;
        dod.interactable = true;
        poziv.interactable = true;
        publik.interactable = true;
        pola.interactable = true;
        flag = false;
        // Used marks are cleared before callme so the new draw can pick any question.
        pita.resetme();
        pita.callme();
    }

}
