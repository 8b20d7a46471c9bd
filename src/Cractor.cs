/*
 * Drives a wandering animal through a CharacterController. Start fills lookup tables of offsets
 * and yaw angles. Update counts frames, and each time the counter reaches 100 it makes a random
 * pick: either one of five headings with the move clip, or the idle clip. While not idle, each
 * frame moves the body along its own forward axis and snaps its rotation to the chosen heading, so
 * the heading alone decides where it walks.
 */
using UnityEngine;

public class Cractor : MonoBehaviour {
	
	public float speed;
	private int idleFrames = 0;
	private CharacterController controller;
	private Vector3 direction;
	private Vector3 heading;
	private Animator animator;
	
	public AnimationClip idle;
	
	public AnimationClip move;
	private bool isIdle;
	
	
	
	
	private Vector3[] directions = new Vector3[5];
	private Vector3[] headings = new Vector3[5];
	/// <summary>
	/// Starts at 30 rather than 0, so the first pick happens after 70 frames and each later pick
	/// comes after 100.
	/// </summary>
	private int frameCount = 30;
	
	// Use this for initialization
	void Start () {
		controller = transform.GetComponent<CharacterController> ();
		
		directions [0] = new Vector3 (0.1f,0,0);
		directions [1] = new Vector3 (0,0,-0.1f);
		directions [2] = new Vector3 (-0.1f,0,0.1f);
		directions [3] = new Vector3 (0,0,0.1f);
		directions [4] = new Vector3 (-0.1f,0,0);
		headings [0] = new Vector3 (0,0,0);
		headings [1] = new Vector3 (0,90,0);
		headings [2] = new Vector3 (0,180,0);
		headings [3] = new Vector3 (0,270,0);
		headings [4] = new Vector3 (0,315,0);

	}
	
	// Update is called once per frame
	void Update () {
		if (frameCount == 100) {
			frameCount = 0;
			// The integer overload excludes the maximum, giving 0 to 6; 5 and 6 fall to the
			// default branch, so each pick idles with chance 2 in 7.
			int choice = UnityEngine.Random.Range (0, 7);
			switch (choice) {
			case 0:
				direction = directions [0];
					heading = headings [1];
					isIdle = false;
					gameObject.GetComponent<Animation>().Play(move.name);
					break;
				case 1:
					direction = directions [1];
				heading = headings [2];
					isIdle = false;
				gameObject.GetComponent<Animation>().Play(move.name);
					break;
				case 2:
					direction = directions [2];
				heading = headings [4];
					isIdle = false;
				gameObject.GetComponent<Animation>().Play(move.name);
					break;
				case 3:
					direction = directions [3];
				heading = headings [0];
					isIdle = false;
				gameObject.GetComponent<Animation>().Play(move.name);
				break;
			case 4:
				direction = directions [4];
				heading = headings [3];
				isIdle = false;
				gameObject.GetComponent<Animation>().Play(move.name);
				break;
			default :
					isIdle = true;
				gameObject.GetComponent<Animation>().Play(idle.name);
					break;
			
			
			
			}
		}


		frameCount++;

		// Before the first pick, isIdle is false and heading is zero, so the animal walks facing 0
		// degrees.
		if (!isIdle) {
			controller.Move (transform.TransformDirection (Vector3.forward * speed * Time.deltaTime));
			controller.SimpleMove (Vector3.forward * speed * Time.deltaTime);
			transform.eulerAngles =heading;
		} else {
			idleFrames++;
 			if(idleFrames==50){
			idleFrames=0;
			}
		}
		
		
	}
}
