/*
 * Menu for the weather levels. Start unlocks the Foggy button at a saved Score of 4000 and Rainy
 * at 8000, hiding each lock, so a Score of 5000 opens Foggy only. Update keeps the score text
 * current. Each button loads its scene, asks AdsManager for an ad and shows the Loading panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class DinoLevels : MonoBehaviour
{
  public static int  Counter;
  
  public GameObject Loading;

  public GameObject Rainy;
  public GameObject RainyLock;
   
   
   public GameObject Foggy;
   public GameObject FoggyLock;
   
   public Text Scoring;
      
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("Score") >= 4000)
		{
			Foggy.GetComponent<Button>().interactable=true;
			FoggyLock.SetActive(false);
		}
		
		// This is checked on its own, so 8000 or more opens both levels.
		if(PlayerPrefs.GetInt("Score") >= 8000)
		{
			Rainy.GetComponent<Button>().interactable=true;
			RainyLock.SetActive(false);
		}
    }

    // Update is called once per frame
    void Update()
    {
        Scoring.text = PlayerPrefs.GetInt("Score").ToString();
    }

  public void NormalBtn()
	{
		Application.LoadLevel("GamePlayNormal");
            AdsManager.instance.ShowAd();
			Loading.SetActive(true);
	}
	
	public void FoggyBtn()
	{
		Application.LoadLevel("GamePlayFoggy");
             AdsManager.instance.ShowAd();			
			Loading.SetActive(true);

	}
	
	public void RainyBtn()
	{
		Application.LoadLevel("GamePlayRainy");
            AdsManager.instance.ShowAd();			
			Loading.SetActive(true);

	}
	
	public void Back()
	{
        AdsManager.instance.ShowAd();		
		Application.LoadLevel("MainMenu");
			Loading.SetActive(true);
	}
	
	
}
