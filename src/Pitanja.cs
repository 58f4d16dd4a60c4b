/*
 * Loads the question bank from the JSON text asset citac and puts random unasked questions on
 * screen. Start builds one Pitanje per entry. callme draws until it finds a question whose
 * rednibroj is 0, fills tekst, publishes its correct letter in the static tacan_odgovor and marks
 * it used with 1. resetme clears every mark.
 */
using UnityEngine;
using UnityEngine.UI;

using System;



public class Pitanja : MonoBehaviour
{
    int brojpitanja;
    public int pil = 0;
    public Text[] tekst;
    string str;
    public TextAsset citac;
    /// <summary>
    /// There are 500 fixed slots, so the bank may hold at most 500 questions; unused slots stay
    /// null.
    /// </summary>
    public Pitanje[] pit = new Pitanje[500];

    public class Pitanje
    {
        string str;
        /// <summary>
        /// This field is static and shared: PolaPola, Publika, Poziv and Potvrda read it for the
        /// current correct letter.
        /// </summary>
        public static char tacan_odgovor;
        public int rednibroj;
        public string text_pitanja;
        public string a;
        public string b;
        public string c;
        public string d;
        public char tacano;

        public Pitanje(int r, string te, string oa, string ob, string oc, string od, char tac)
        {
            rednibroj = r;
            text_pitanja = te;
            a = oa;
            b = ob;
            c = oc;
            d = od;
            tacano = tac;
        }
        public Pitanje()
        {
            rednibroj = 0;
        }
    }

    void Start ()
    {
        SimpleJSON.JSONNode bazaJSON = SimpleJSON.JSONNode.Parse(citac.text);
        brojpitanja = bazaJSON["pitanja"].Count;
        Debug.Log(brojpitanja);
        for (int i = 0; i < brojpitanja; i++)
        {
            // Tacan is read as the second character of the node's serialized text, which for a
            // quoted one-letter string is the letter itself.
            pit[i] = new Pitanje(0,(string)bazaJSON["pitanja"][i]["Text"], (string)bazaJSON["pitanja"][i]["OdgovorA"], (string)bazaJSON["pitanja"][i]["OdgovorB"], (string)bazaJSON["pitanja"][i]["OdgovorC"],
                (string)bazaJSON["pitanja"][i]["OdgovorD"], bazaJSON["pitanja"][i]["Tacan"].ToString()[1]);
        }
        pil = UnityEngine.Random.Range(0, brojpitanja); 
        Debug.Log(pil);
        if (pit[pil].rednibroj == 0)
        {
            // Slots 3 and 4 receive answers d and c, so the scene's Text array order must follow
            // that mapping.
            tekst[0].text = pit[pil].text_pitanja;
            tekst[1].text = pit[pil].a;
            tekst[2].text = pit[pil].b;
            tekst[3].text = pit[pil].d;
            tekst[4].text = pit[pil].c;
            Pitanja.Pitanje.tacan_odgovor = pit[pil].tacano;
            pit[pil].rednibroj = 1;
        }
            
    }
    public void callme()
    {
        // Range excludes its upper bound, giving indices 0..brojpitanja-1; a used pick recurses to
        // draw again.
        pil = UnityEngine.Random.Range(0, brojpitanja);
        Debug.Log(pil);
        if (pit[pil].rednibroj == 0)
        {
            tekst[0].text = pit[pil].text_pitanja;
            tekst[1].text = pit[pil].a;
            tekst[2].text = pit[pil].b;
            tekst[3].text = pit[pil].d;
            tekst[4].text = pit[pil].c;
            Pitanja.Pitanje.tacan_odgovor = pit[pil].tacano;
            pit[pil].rednibroj = 1;

        }
        else
            callme();
    }
    public void resetme()
    {
        for (int i = 0; i < brojpitanja; i++)
        {
            pit[i].rednibroj = 0;
        }
    }

    
}
