/*
 * Handles the vehicle's trigger contacts. Entering a trigger tagged EndingPoint shows the
 * ChangeControls object, and leaving it hides it again. Entering one tagged as any of five animals
 * calls LevelFail on the GameStates component of the object named Canvas.
 */
using UnityEngine;

public class VehicleCol : MonoBehaviour {

	public GameObject ChangeControls;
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



			



		} 
		if (Col.gameObject.tag == "Deer") 
			
		{
			print("Car With Deer");
			// Canvas is looked up by name on every hit, so the scene must hold an active object of
			// that name carrying GameStates, or this line throws.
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

			
		
			
		} 
	}
}
