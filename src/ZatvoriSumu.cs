/*
 * Closes the tier screen by hiding zs.zat and showing glavni again.
 */
using UnityEngine;

public class ZatvoriSumu : MonoBehaviour {
    public Zagarantovanasuma zs;
    [SerializeField]
    private GameObject glavni;
    public void zatvori()
    {

        zs.zat.SetActive(false);
        glavni.SetActive(true);
    }
}
