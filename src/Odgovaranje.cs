/*
 * Records which answer the player picked. Each click handler shows the confirmation object a and
 * stores the letter in kik for Potvrda.klickDA to compare. It also leaves only the chosen answer
 * button interactable until Potvrda.klickNE re-enables all four.
 */
using UnityEngine;

using UnityEngine.UI;

public class Odgovaranje : MonoBehaviour {
    public GameObject a;
    public char kik;
    public Pitanja pita;
    public Button aod;
    public Button bod;
    public Button cod;
    public Button dod;
    public void kliknuoA()
    {
        a.SetActive(true);
        // These lowercase letters must match the letters stored in Pitanja.Pitanje.tacan_odgovor.
        kik = 'a';
        aod.interactable = true;
        bod.interactable = false;
        dod.interactable = false;
        cod.interactable = false;
    }
    public void kliknuoB()
    {
        a.SetActive(true);
        kik  = 'b';
        aod.interactable = false;
        bod.interactable = true;
        dod.interactable = false;
        cod.interactable = false;
    }
    public void kliknuoC()
    {
        a.SetActive(true);
        kik = 'c';
        aod.interactable = false;
        bod.interactable = false;
        dod.interactable = false;
        cod.interactable = true;
    }
    public void kliknuoD()
    {
        a.SetActive(true);
        kik = 'd';
        aod.interactable = false;
        bod.interactable = false;
        dod.interactable = true;
        cod.interactable = false;
    }
}
