using UnityEngine;

/// <summary>
/// Counts the correct answers of this game, 0 to 15; a new game (Ponovo.flag false) starts it from 0.
/// </summary>
public class score : MonoBehaviour {

    public static int nabroju = 0;

    void Update()
    {
        if (Ponovo.flag == false)
        {
            nabroju = 0;
            Ponovo.flag = true;
        }
    }
}
