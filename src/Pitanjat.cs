/*
 * An alternative question model holding text, four Odgovor answers and a repeat flag. The
 * six-argument constructor marks the answer at zero-based index br as correct, and vratitacan
 * reports it one-based.
 */
using UnityEngine;
using System;


[Serializable]
public class Pitanjat
{

    string textPitanja;
    Odgovor[] odgovori;
    bool ponovljen;

    /// <summary>
    /// This constructor leaves odgovori null, so vratitacan relies on the six-argument constructor.
    /// </summary>
    public Pitanjat()
    { }
	public Pitanjat(string text, string a, string b, string c, string d, int br)
    {
        textPitanja = text;
        odgovori = new Odgovor[] { new Odgovor(), new Odgovor(), new Odgovor(), new Odgovor() };
        odgovori[0].postavitext(a);
        odgovori[1].postavitext(b);
        odgovori[2].postavitext(c);
        odgovori[3].postavitext(d);
        ponovljen = false;
        odgovori[br].postavitacan();
    }
    public string txtpitanja()
    {
        return textPitanja;
    }
    /// <summary>
    /// Checks answers in order and returns 1 to 4 for the first correct one, or 0 if none is; for
    /// example, br 2 in the constructor yields 3.
    /// </summary>
    public int vratitacan()
    {
        if (odgovori[0].tacniod() == true)
        {
            return 1;
        }
        else
            if (odgovori[1].tacniod() == true)
        {
            return 2;
        }
        else
            if (odgovori[2].tacniod() == true)
        {
            return 3;
        }
        else
            if (odgovori[3].tacniod() == true)
        {
            return 4;
        }
        return 0;
    }
    public void postaviponovljen()
    {
        ponovljen = true;
    }
    public bool isponovljen()
    {
        return ponovljen;
    }
    public void resetponovljen()
    {
        ponovljen = false;
    }

}
