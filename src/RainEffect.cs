/*
 * On each enable, turns rainPrefab on only when the active scene is GamePlayRainy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RainEffect : MonoBehaviour
{

    public GameObject rainPrefab;
   
   void OnEnable()
    {
        if (SceneManager.GetActiveScene().name =="GamePlayRainy")
           rainPrefab.SetActive(true);
        
    }
}
