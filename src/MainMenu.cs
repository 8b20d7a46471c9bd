using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
		// The banner is requested each time the menu opens.
		AdsManager.instance.ShowBanner();
		
		  // Paused or finished levels leave timeScale at 0, and this restores it.
		  Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    public void PlayBtn()
    {
		Application.LoadLevel("LevelsScene");
    }
	public void MoreBtn()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void RateUsBtn()
	{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app&hl=en");

	}
	 public void ExitBtn()
    {
        // if we will press yes btn the application will be end here 
       Application.Quit();
    }   
	public void NextButton()
	{
		// Weapon choice comes before gameplay.
		Application.LoadLevel("Weapon_Selection");
	}
}
