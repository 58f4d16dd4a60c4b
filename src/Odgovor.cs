/*
 * Holds one answer's text and a correctness flag that starts false and can only be set true, never
 * cleared.
 */
using UnityEngine;

public class Odgovor  {

    bool tacnost;
    string odgov;
    public string textodgovor()
    {
        return odgov;
    }
    public bool tacniod()
    {
        return tacnost;
    }
    public void postavitacan()
    {
        tacnost = true;
    }
    public void postavitext(string str)
    {
        odgov = str;
    }

}
