/*
 * Drives the column of 15 prize panels. While anim is false, a coroutine sweeps a light up and
 * then down the panels and restarts itself forever. Update always flags the panel for the current
 * score.nabroju as reached. The ScoreAnimacija panels only show bars from those flags while isanim
 * is true, and setting it true also ends the sweep.
 */
using UnityEngine;
using System.Collections;

public class Blinkovanjesuma : MonoBehaviour
{
    [SerializeField]
    private ScoreAnimacija[] paneli;
    [SerializeField]
    private bool anim = false;
    void Start()
    {
        Treperi();
    }
    void Update()
    {
        // Count n flags panel n-1 and clears panel n-2, so only the newest step stays set; for
        // example, count 3 sets panel 2 and clears panel 1. The count must stay within 0..15 to
        // index the 15 panels.
        if (score.nabroju != 0)
        {
            paneli[score.nabroju - 1].setDobijen(true);
            if (score.nabroju >= 2)
                paneli[score.nabroju - 2].setDobijen(false);
        }
    }

    public void iskljuci_sve()
    {
        for (int i = 0; i < 15; i++)
        {
            paneli[i].setDobijen(false);
            paneli[i].Blinkoff();
        }
    }
    public void Treperi()
    {
        StartCoroutine(Treptaji());
    }

    IEnumerator Treptaji()
    {
        // The first pass lights panels 0..14 for 0.1 s each; the anim check before each step ends
        // the pass early with every bar off.
        for (int i = 0; i < 15; i++)
        {
            if (anim == true)
            {
                for (int j = 0; j < 15; j++)
                    paneli[j].Blinkoff();
                break;
            }
            yield return new WaitForSeconds(0.01f);
            paneli[i].Blinkon();
            yield return new WaitForSeconds(0.1f);
            paneli[i].Blinkoff();
        }
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < 15; i++)
        {
            paneli[i].Blinkoff();
        }
        for (int i = 14; i >= 0; i--)
        {
            if (anim == true)
            {
                for (int j = 0; j < 15; j++)
                    paneli[j].Blinkoff();
                break;
            }
            paneli[i].Blinkon();
            yield return new WaitForSeconds(0.1f);
            paneli[i].Blinkoff();
            yield return new WaitForSeconds(0.01f);

        }
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < 15; i++)
        {
            paneli[i].Blinkoff();
        }
        // While anim is still false the sweep restarts through Treperi, making an endless idle
        // loop; otherwise it ends here.
        if (anim == false)
        {
            StopCoroutine(Treptaji());
            Treperi();
        }
        else
        {
            StopCoroutine(Treptaji());
        }
    }
    public void setanim(bool stanje)
    {
        anim = stanje;
    }
    public bool isanim()
    {
        return anim;
    }

}
