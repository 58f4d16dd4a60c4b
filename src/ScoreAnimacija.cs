/*
 * Represents one prize panel. Start labels it with value plus "rsd" and hides its bar, and Blinkon
 * and Blinkoff show or hide the bar almost instantly. While the shared Blinkovanjesuma reports
 * anim true, each frame shows the bar exactly when dobijen is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreAnimacija : MonoBehaviour {

    [SerializeField]
    private Text vrednostText;
    [SerializeField]
    private Image bar;
    [SerializeField]
    private float time;
    [SerializeField]
    private int value;
    [SerializeField]
    private bool dobijen;
    [SerializeField]
    private bool trenutni;
    [SerializeField]
    private bool zagarantovana;
    [SerializeField]
    private Blinkovanjesuma blink;

    void Start()
    {

        vrednostText.text = value + "rsd";
        bar.CrossFadeAlpha(0f, 0.00001f, true);

    }

    void Update()
    {
        if(blink.isanim())
        {
            if (dobijen == true)
                Blinkon();
            else
                Blinkoff();             
        }
    }

    public void Blinkon()
    {
        bar.CrossFadeAlpha(1f, 0.00001f, true);        
    }
    public void Blinkoff()
    { 
        bar.CrossFadeAlpha(0f, 0.00001f, true);
    }
    /// <summary>
    /// Set from Blinkovanjesuma.Update; only read while anim is true.
    /// </summary>
    public void setDobijen(bool tacnost)
        {
            dobijen = tacnost;
        }
     public void setTrenutni(bool tacnost)
        {
            trenutni = tacnost;
        }   
}
