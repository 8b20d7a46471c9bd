/*
 * Level-select screen. Start enables every button from levels[0] through the saved opl value and
 * hides its Lock image. Escape and Back return to the main menu, and Back first shows a Unity Ads
 * advert when one is ready.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class LevelsSceneScript : MonoBehaviour
{
   public static int  Counter;

public GameObject [] levels; 
   public GameObject Loading;
    
    // Start is called before the first frame update
    void Start()
    {
	   // opl holds the build index GameStates saved for the last completed level, so finishing
	   // build index 3 opens levels[0..3]. levels needs at least opl+1 entries.
	   for(int i = 0; i<= PlayerPrefs.GetInt("opl"); i++)
       {
           levels[i].GetComponent<Button>().interactable = true;
            levels[i].transform.FindChild("Lock").GetComponent<Image>().enabled = false;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
      if(Input.GetKeyDown(KeyCode.Escape))
	  {
		 Application.LoadLevel("MainMenu"); 
	  }
        
    }

  /// <summary>
  /// Each LevelN button loads build index N directly and shows the Loading panel.
  /// </summary>
  public void Level1()
	{
		Application.LoadLevel(1);
		Loading.SetActive(true);
	}
	public void Level2()
	{
		Application.LoadLevel(2);
				Loading.SetActive(true);
	}
	public void Level3()
	{
		Application.LoadLevel(3);
				Loading.SetActive(true);
	}
	public void Level4()
	{
		Application.LoadLevel(4);
				Loading.SetActive(true);
	}
	public void Level5()
	{
		
		Application.LoadLevel(5);
				Loading.SetActive(true);
	}
	public void Level6()
	{
		Application.LoadLevel(6);
				Loading.SetActive(true);
	}
	public void Level7()
	{
		Application.LoadLevel(7);
				Loading.SetActive(true);
	}
	public void Level8()
	{
		Application.LoadLevel(8);
				Loading.SetActive(true);
	}
	public void Level9()
	{
		Application.LoadLevel(9);
				Loading.SetActive(true);
	}
	public void Level10()
	{
		Application.LoadLevel(10);
				Loading.SetActive(true);
	}
	public void Back()
	{
		if (Advertisement.IsReady())
            Advertisement.Show();
		Application.LoadLevel("MainMenu");
				Loading.SetActive(true);
	}
    
   	
}
