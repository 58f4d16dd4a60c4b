/*
 * Starts a game: hides cas, cas2 and the name button, shows cas1, turns every prize panel off, and
 * sets anim true so the idle sweep stops at its next check.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ukljucinovuigru : MonoBehaviour {

    [SerializeField]
    private GameObject cas;
    [SerializeField]
    private GameObject cas1;
    [SerializeField]
    private GameObject cas2;
    [SerializeField]
    private Button dugmezaime;
    [SerializeField]
    private Blinkovanjesuma blinkovobject;
    public void povedime()
    {
        cas.SetActive(false);
        cas1.SetActive(true);
        cas2.SetActive(false);
        dugmezaime.gameObject.SetActive(false);
        blinkovobject.iskljuci_sve();
        blinkovobject.setanim(true);
    }
}
