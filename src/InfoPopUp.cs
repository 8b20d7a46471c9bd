/*
 * Hides its own GameObject disableTime seconds after Start, 3 by default.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoPopUp : MonoBehaviour
{
   public int disableTime = 3;
    void Start()
    {
        Invoke("Disable", disableTime);
    }

   void Disable()
    {
        gameObject.SetActive(false);
    }
}
