/*
 * Shows the tier screen with a typewriter effect. zovi hides image g1, clears the text fields,
 * writes today's date into t3 and starts pisi. pisi copies t1's text into t2 one character per
 * step, then types an amount and its written-out wording chosen by score.nabroju, and finally
 * fades g1 back in over two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class IMena : MonoBehaviour {

    [SerializeField]
    private Text t1;
    [SerializeField]
    private Text t2;
    [SerializeField]
    private Text t3;
    [SerializeField]
    private Text t4;
    [SerializeField]
    private Text t5;
    Izadji iz;
    [SerializeField]
    private RawImage g1;
    private string pet = "5.000rsd";
    private string deset = "150.000rsd";
    private string pet_text = "Pet hiljada dinara";
    private string deset_text = "Sto i pedeset hiljada dinara";

    
    public void zovi()
    {
        // The near-zero duration makes the image vanish at once, so the fade-in at the end of pisi
        // is visible.
        g1.CrossFadeAlpha(0f, 0.0001f, true);
        t5.text = string.Empty;
        t2.text = string.Empty;        
        StartCoroutine(pisi(0.1f));
        t3.text = System.DateTime.Now.ToString("dd.MM.yyyy");

    }
    /// <summary>
    /// With vreme 0.1, a 20-character t1 takes about 2 s before the amount starts.
    /// </summary>
    IEnumerator pisi(float vreme)
    {
        t4.text = string.Empty;
        for (int i = 0; i < t1.text.Length; i++)
        {
            Debug.Log(t2.text);
            yield return new WaitForSeconds(vreme);
            t2.text += t1.text[i];
        }
        yield return new WaitForSeconds(0.5f);
        // By the time this runs, Potvrda has already raised the count to 5 or 10; any other count
        // leaves t4 and t5 empty.
        switch (score.nabroju)
        {
            case 5:
                for (int i = 0; i < pet.Length; i++)
                {
                    t4.text += pet[i];
                    yield return new WaitForSeconds(vreme);
                }
                break;
            case 10:
                for (int i = 0; i < deset.Length; i++)
                {
                    Debug.Log(t4.text);
                    t4.text += deset[i];
                    yield return new WaitForSeconds(vreme);
                }
                break;
        }
        yield return new WaitForSeconds(0.5f);
        switch (score.nabroju)
        {
            case 5:
                for (int i = 0; i < pet_text.Length; i++)
                {
                    t5.text += pet_text[i];
                    yield return new WaitForSeconds(vreme);
                }
                break;
            case 10:
                for (int i = 0; i < deset_text.Length; i++)
                {
                    t5.text += deset_text[i];
                    yield return new WaitForSeconds(vreme);
                }
                break;
        }
        yield return new WaitForSeconds(1f);
        g1.CrossFadeAlpha(1f, 2f, true);

    }
}
