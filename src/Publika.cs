/*
 * Runs an audience-vote lifeline. otvoripubliku shows b and d, hides c, locks the four sliders
 * against dragging, and disables publik. It then starts Slider_animacija with target percentages
 * weighted toward the correct letter. zatvori reverses the visibility.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Publika : MonoBehaviour {
    public Slider sa;
    public Slider sb;
    public Slider sc;
    public Slider sd;
    public GameObject b;
    public GameObject c;
    public GameObject d;
    public Button publik;
    public void otvoripubliku()
    {
        b.SetActive(true);
        c.SetActive(false);
        d.SetActive(true);
        if(Pitanja.Pitanje.tacan_odgovor == 'a')
        {
            sa.interactable = false;
            sb.interactable = false;
            sc.interactable = false;
            sd.interactable = false;
            // The targets for each letter sum to 100; for example, 50/21/19/10 favours a.
            StartCoroutine(Slider_animacija(50, 21, 19, 10,0.1f));
        }
        else
        if (Pitanja.Pitanje.tacan_odgovor == 'b')
        {
            sa.interactable = false;
            sb.interactable = false;
            sc.interactable = false;
            sd.interactable = false;

            StartCoroutine(Slider_animacija(9,71,15,5,0.1f));
        }
        else
        if (Pitanja.Pitanje.tacan_odgovor == 'c')
        {
            sa.interactable = false;
            sb.interactable = false;
            sc.interactable = false;
            sd.interactable = false;
            StartCoroutine(Slider_animacija(17, 13, 50, 20,0.1f));
        }
        else
        if (Pitanja.Pitanje.tacan_odgovor == 'd')
        {
            sa.interactable = false;
            sb.interactable = false;
            sc.interactable = false;
            sd.interactable = false;
            StartCoroutine(Slider_animacija(10, 25, 25, 40,0.1f));
        }
        publik.interactable = false;
    }
    public void zatvori()
    {
        b.SetActive(false);
        d.SetActive(false);
        c.SetActive(true);
    }
    /// <summary>
    /// Parameters a, b, c and d are integer targets and hide the GameObject fields b, c and d
    /// inside this method.
    /// </summary>
    IEnumerator Slider_animacija( int a, int b, int c,int d, float vreme)
    {
        sa.value = 0;
        sb.value = 0;
        sc.value = 0;
        sd.value = 0;
        // Runs 100 steps of vreme seconds, about 10 s at 0.1. Each slider still at or below its
        // target gains 0 to 4, so it can end up to 4 above; for example, a target of 50 hit
        // exactly can step to 54.
        for (int i = 0; i < 100; i++)
        {
            yield return new WaitForSeconds(vreme);
            if (sa.value <=a )
                sa.value += UnityEngine.Random.Range(0, 5);
            if(sb.value <= b)
                sb.value += UnityEngine.Random.Range(0, 5);
            if (sc.value <= c)
                sc.value += UnityEngine.Random.Range(0, 5);
            if (sd.value <= d)
                sd.value += UnityEngine.Random.Range(0, 5);
        }
    }
  
}
