/*
 * Makes button a visible by activating its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;


public class Pogled : MonoBehaviour {
    [SerializeField]
    private Button a;

    public void pokazise()
    {
        a.gameObject.SetActive(true);
    }
}
