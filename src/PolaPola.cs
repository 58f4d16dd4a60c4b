/*
 * Removes two answers as a lifeline. ukloni disables its own button po, then, based on
 * Pitanja.Pitanje.tacan_odgovor, blanks the text and disables two other answer buttons, leaving
 * the correct one and one other.
 */
using UnityEngine;
using UnityEngine.UI;

public class PolaPola : MonoBehaviour {
    public Button ab;
    public Button bb;
    public Button cb;
    public Button db;
    public Text a;
    public Text b;
    public Text c;
    public Text d;
    public Button po;
    public void ukloni()
    {
        // po is disabled first, so the lifeline is spent even when the letter matches no case
        // below.
        po.interactable = false;
        if (Pitanja.Pitanje.tacan_odgovor == 'a')
        {
            b.text = string.Empty;
            bb.interactable = false;
            d.text = string.Empty;
            db.interactable = false;
        }
        else
        if (Pitanja.Pitanje.tacan_odgovor == 'b')
        {
            d.text = string.Empty;
            db.interactable = false;
            a.text = string.Empty;
            ab.interactable = false;
        }
        else
        if (Pitanja.Pitanje.tacan_odgovor == 'c')
        {
            // For 'c' the removed pair is d and a, the same pair as for 'b'.
            d.text = string.Empty;
            db.interactable = false;
            a.text = string.Empty;
            ab.interactable = false;
        }
        else
        if (Pitanja.Pitanje.tacan_odgovor == 'd')
        {
            c.text = string.Empty;
            cb.interactable = false;
            b.text = string.Empty;
            bb.interactable = false;
        }

    }


}
