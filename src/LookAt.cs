using UnityEngine;

/// <summary>
/// Points this object at Destination every frame.
/// </summary>
public class LookAt : MonoBehaviour {
	public Transform Destination;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Destination must be assigned, or LookAt fails each frame.
		transform.LookAt (Destination);

	}
}
