/*
 * Ends a round and shows the winnings: odustani hides gla and pane, shows pob, and writes the
 * prize taken from vrednosti into pobeda.
 */
using UnityEngine;
using UnityEngine.UI;

public class Izadji  : MonoBehaviour {
    public Text pobeda;
    public GameObject gla;
    public GameObject pane;
    public GameObject pob;

    /// <summary>
    /// Prize per count, indexed by score.nabroju from 0 to 15; indices 5 and 10 are the fallback
    /// tiers paid after a wrong answer.
    /// </summary>
    public int[] vrednosti = new int[16]{0,500,1000,1500,2500,5000,10000,20000,40000,80000,150000,300000,600000,
                                        1250000,2500000,5000000 };


    public void odustani()
    {
        // bezGreske false means a wrong answer; count 0 also takes this path and wins nothing.
        if (Potvrda.bezGreske == false || score.nabroju == 0)
        {
            // A wrong answer falls back to a tier: count 7 pays vrednosti[5] = 5000, and count 12
            // pays vrednosti[10] = 150000.
            if (score.nabroju < 5)
            {
                gla.SetActive(false);
                pane.SetActive(false);
                pob.SetActive(true);
                pobeda.text = "Niste nista osvojili.";
                
                // Resets bezGreske so the next call pays by the full count unless another wrong answer
                // clears it.
                Potvrda.bezGreske = true;
                
            }
            else if (score.nabroju >= 5 && score.nabroju < 10)
            {
                gla.SetActive(false);
                pane.SetActive(false);
                pob.SetActive(true);
                pobeda.text = "Cestitamo! Osvojili ste: " + vrednosti[5] + "rsd.";
                Potvrda.bezGreske = true;
            }
            else if (score.nabroju >= 10)
            {
                gla.SetActive(false);
                pane.SetActive(false);
                pob.SetActive(true);
                pobeda.text = "Cestitamo! Osvojili ste: " + vrednosti[10] + "rsd";
                Potvrda.bezGreske = true;
            }

        }
        else

        {
            gla.SetActive(false);
            pane.SetActive(false);
            pob.SetActive(true);
            // Without a mistake the full count is paid; for example, count 15 after the last
            // correct answer pays vrednosti[15] = 5000000.
            pobeda.text = "Cestitamo! Osvojili ste: " + vrednosti[score.nabroju] + " rsd.";
        } 
        
    }
}
