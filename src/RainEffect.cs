using UnityEngine;
using UnityEngine.SceneManagement;

public class RainEffect : MonoBehaviour
{

    public GameObject rainPrefab;
   
   /// <summary>
   /// Rain turns on only in GamePlayRainy, and the scene name must match exactly.
   /// </summary>
   void OnEnable()
    {
        var currentScene = SceneManager.GetActiveScene();
        string sceneName = currentScene.name.ToString();

        if (sceneName =="GamePlayRainy")
           rainPrefab.SetActive(true);
        
    }
}
