/*
 * Runs a call-for-help lifeline. Opening shows c and d, hides b, disables poziv and starts Cekaj.
 * Cekaj appends a line every a seconds, naming the correct letter and a confidence. zatvorip
 * restores the three objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Poziv : MonoBehaviour {

    public GameObject b;
    public GameObject c;
    public GameObject d;
    public Text tac;
    public Button poziv;

    public void otvoripomocprijatelja()
    {
        c.SetActive(true);
        StartCoroutine(Cekaj(2f));
        poziv.interactable = false;
        b.SetActive(false);
        d.SetActive(true);
    }
    public void zatvorip()
    {
        c.SetActive(false);
        b.SetActive(true);
        d.SetActive(false);
    }

    IEnumerator Cekaj(float a)
    {
        tac.text = "Prijatelju, pomagaj! \n";
        yield return new WaitForSeconds(a);
        tac.text += "Moj odgovor je " + Pitanja.Pitanje.tacan_odgovor + "\n";
        yield return new WaitForSeconds(a);
        tac.text += "Koliko si siguran ?\n";
        yield return new WaitForSeconds(a);
        // Range(int,int) excludes 100, so the confidence is 50 to 99.
        tac.text += "Oko " + UnityEngine.Random.Range(50, 100) + "%\n";
        yield return new WaitForSeconds(a);
        tac.text += "Ok Hvala";
    }

}
