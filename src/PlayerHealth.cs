using UnityEngine;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour
{
   public int health;
   public Slider heathslider;
    // Start is called before the first frame update
    void Start()
    {
       health = 100;
    }

    // Update is called once per frame
    void Update()
    {
		    heathslider.value = health;
		// LevelFail is called every frame at zero, and GameStates ignores the repeats.
		if(health <= 0)
		{
			GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();
		}
    }
	
	public void healthdec()
	{
		// At 3 per hit, 34 attacks take 100 to 0 or below.
		health-=3;
	}
}
