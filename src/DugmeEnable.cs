/*
 * Public hook that reactivates this component's own GameObject.
 */
using UnityEngine;

public class DugmeEnable : MonoBehaviour {
  

    public void enableme()
    {
        gameObject.SetActive(true);
    }

}
