/*
 * Quits the application when napusti is invoked from the UI.
 */
using UnityEngine;

public class Napusti : MonoBehaviour {

	public void napusti()
    {
        Application.Quit();
    }

}
