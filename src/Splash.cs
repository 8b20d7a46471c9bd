using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the splash for 3 seconds, then loads the main menu.
/// </summary>
public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (wait ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator wait()
	{
		// Scaled time: a timeScale of 0 holds the splash indefinitely.
		yield return new WaitForSeconds (3);
		Application.LoadLevel("MainMenu");
	}
}
