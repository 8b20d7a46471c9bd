/*
 * Works like the plain vehicle trigger handler, but reaching or leaving a trigger tagged
 * EndingPoint switches controlsPanel together with ChangeControls. Entering a trigger tagged as
 * any of five animals calls LevelFail on the GameStates component of the object named Canvas.
 */
using UnityEngine;

public class VehicleColLevel1 : MonoBehaviour {
	
	public GameObject ChangeControls;
	public GameObject controlsPanel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnTriggerEnter(Collider Col)
		
	{ 
		
		
		if (Col.gameObject.tag == "EndingPoint") 
			
		{
			print("Trigged");
			ChangeControls.SetActive(true);
			controlsPanel.SetActive(true);
			
			
			
			
			
		} 
		// These are separate ifs rather than else-ifs, but a game object carries a single tag, so
		// at most one branch runs per contact.
		if (Col.gameObject.tag == "Deer") 
			
		{
			print("Car With Deer");
			GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();
			
			
			
			
		} 
		if (Col.gameObject.tag == "Zebra") 
			
		{
			print("Car With Zebra");
			GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();
			
			
		} 
		if (Col.gameObject.tag == "Hippopotamus") 
			
		{
			print("Car With Hippopotamus");
			GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();
			
			
		} 
		if (Col.gameObject.tag == "Elephant") 
			
		{
			print("Car With Elephant");
			GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();
			
			
		} 
		if (Col.gameObject.tag == "Bear") 
			
		{
			print("Car With Bear");
			GameObject.Find("Canvas").GetComponent<GameStates>().LevelFail();
			
			
		} 
	}
	
	public void OnColliderEnter(Collision other)
	{
		
	}
	
	
	public void OnTriggerExit(Collider Trig)
		
	{ 
		if (Trig.gameObject.tag == "EndingPoint") 
			
		{
			print("UnTrigged");
			ChangeControls.SetActive(false);
			controlsPanel.SetActive(false);
			
			
			
		} 
	}
}
