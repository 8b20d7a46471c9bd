/*
 * In-level HUD and pause menu. Update shows the saved total Score and the level's coins from
 * GameStates. Pausing hides the gun view and sets Time.timeScale to 0, which also stops
 * AnimalSpawner, and Resume reverses both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlayScript : MonoBehaviour
{
    public static int  Counter;
    public GameObject GunView;
     public GameObject PausePanel;
	
	public Text Score;
    public Text Coins;	
    // Start is called before the first frame update
    void Start()
    {
		// Time scale outlives scene loads, so a level left while paused would otherwise start
		// frozen.
		Time.timeScale = 1;
    // Replaces any Inspector value with the object carrying FPSController.
    GunView = FindObjectOfType<FPSController>().gameObject;
    }

    // Update is called once per frame
    void Update()
    {  
	Score.text = PlayerPrefs.GetInt("Score").ToString(); 
	
	Coins.text = GameObject.Find("Canvas").GetComponent<GameStates>().levelscore.ToString();
		
    }

    public void PauseButton()
    {
        GunView.SetActive(false);
		PausePanel.SetActive(true);
	    Time.timeScale = 0;
	
	    
    }

    public void ResumeBtn()
    {
      Time.timeScale = 1; 
       GunView.SetActive(true);
       PausePanel.SetActive(false);

    }
	
	public void NextButton()
	{
             AdsManager.instance.ShowAd();
	      Time.timeScale = 1;
            Application.LoadLevel("LevelsScene");
	}
	public void MainMenu()
	{
             AdsManager.instance.ShowAd();
		Application.LoadLevel("MainMenu");
	}	
	
		public void Replay()
  {
       AdsManager.instance.ShowAd();
      Time.timeScale = 1;
	 Application.LoadLevel("LevelsScene");
	}
	
	public void ObjectiveBtn()
	{
	 Time.timeScale = 1;
	}  
}
