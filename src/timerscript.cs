using UnityEngine;
using UnityEngine.UI;


public class timerscript : MonoBehaviour {
	
	public float time;
	public Text timetext;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
			
		// The cast applies to time before dividing; 125.7 seconds gives 2 minutes and 5 seconds.
		int mins = (int)time / 60;
		int secs = (int)time % 60;
		if (time > 0) {

			timetext.text = string.Format ("{0:00}:{1:00}", mins, secs);

		} else {
			
			// At zero the level fails once and the countdown stops.
			GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();
			timetext.text = "00:00";
			enabled = false;
		}
		
	}
}
