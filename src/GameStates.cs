using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Level end handling, panels and level score.
/// </summary>
public class GameStates : MonoBehaviour
{
   
   public GameObject LevelCompPanel;
    public GameObject LevelFailPanel;
	
	public GameObject player;
	public int levelscore;
	public Text levelscoretext;
	public Text totalscore;
	
	public GameObject Rain1;
	public GameObject Rain2;
	
	int completeCounter;
	int failCounter;
	
	
    // Start is called before the first frame update
    void Start()
    {
		 levelscore = 0; 
	     player = FindObjectOfType<FPSController>().gameObject;
	
    }

    // Update is called once per frame
    void Update()
    {
	 levelscoretext.text =  levelscore.ToString();
	 totalscore.text = PlayerPrefs.GetInt("Score").ToString();
	
	
    }

    public void LevelComplete()
    {
		StartCoroutine(Waittocomplete());
        
		
    }

    /// <summary>
    /// failCounter makes this run once. PlayerHealth calls it every frame while health is at or below
    /// zero.
    /// </summary>
    public void LevelFail()
    {
      if(failCounter==0)
	  {
	    Handheld.Vibrate();
		LevelFailPanel.SetActive(true);
        player.SetActive(false);
      Time.timeScale = 0; 
	  }
	  failCounter=1;
    }
	
	/// <summary>
	/// The 2-second wait uses scaled time. Removing FPSInputController stops player input behind
	/// the panel.
	/// </summary>
	IEnumerator Waittocomplete()
	{
		yield return new WaitForSeconds(2f);
		
		Destroy(player.GetComponent<FPSInputController>());
		LevelCompPanel.SetActive(true);
		Time.timeScale = 0; 	
		// completeCounter keeps the vibration and progress save to a single run.
		if(completeCounter==0)
		{
	    Handheld.Vibrate();
		  if(Application.loadedLevelName!= "Level10")
		  {
		   // "opl" holds the highest completed build index. LevelsSceneScript unlocks buttons 0
		   // through it, so finishing scene 3 opens buttons 0 to 3. Level10 writes no progress.
		   if(PlayerPrefs.GetInt("opl") < Application.loadedLevel)
		   {
		     PlayerPrefs.SetInt("opl",Application.loadedLevel);
		   }
         }  	
		  completeCounter=1;
		}
	}
	
	public void levelscoreinc()
	{
		levelscore = levelscore + 20; 
	}
	
	
	
}
