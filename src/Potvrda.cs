/*
 * Confirms or cancels the chosen answer. On a match, klickDA may open the tier screen, loads the
 * next question, restores the buttons and raises score.nabroju; the fifteenth match ends the
 * round. On a miss, it marks the picked button with spr1, sets the static bezGreske false and lets
 * Izadji.odustani pay the fallback tier. klickNE re-enables the buttons and closes the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class Potvrda : MonoBehaviour {
    public GameObject a;
    public Zagarantovanasuma zag;
    public Pitanja pita;
    public Sprite spr;
    public Sprite spr1;
    public Sprite spr2;
    public char kik;
    public static bool bezGreske=true;
    public Izadji iz;
    public Odgovaranje odgov;
    public Button aod;
    public Button bod;
    public Button cod;
    public Button dod;

    public void klickNE()
    {
        aod.interactable = true;
                dod.interactable = true;
                cod.interactable = true;
                bod.interactable = true;
            a.SetActive(false);
        
    }
    
    public void klickDA()
    {
        if(Pitanja.Pitanje.tacan_odgovor == odgov.kik)
        {


            // This runs before the increment, so counts 4 and 9 here mean the fifth and tenth
            // correct answers.
            zag.PozoviSumu();
            

            a.SetActive(false);
            // Count 14 means this was the fifteenth correct answer: the else branch raises it to
            // 15 and odustani pays vrednosti[15].
            if (score.nabroju < 14)
            {

            pita.callme();
            aod.image.overrideSprite = spr2; 
            bod.image.overrideSprite = spr2; 
            cod.image.overrideSprite = spr2; 
            dod.image.overrideSprite = spr2; 
            aod.interactable = true;
            bod.interactable = true;
            cod.interactable = true;
            dod.interactable = true;
            score.nabroju++;
               
            }
            else
            {
                score.nabroju++;
                iz.odustani();
            }
        }
        else
        {
            switch(odgov.kik)
            {
                case 'a':
                    aod.image.overrideSprite = spr1;
                    break;
                case 'b':
                    bod.image.overrideSprite = spr1;
                    break;
                case 'c':
                    cod.image.overrideSprite = spr1;
                    break;
                case 'd':
                    dod.image.overrideSprite = spr1;
                    break;
                default:
                    break;
            }
            a.SetActive(false);
            bezGreske = false;
            iz.odustani();


        }
    }
}
