using UnityEngine;

/// <summary>
/// Wandering animal: every 100 frames picks a random walk direction and heading, or stands idle,
/// and moves by CharacterController while walking.
/// </summary>
public class Cractor : MonoBehaviour {
	
	public float speed;
	private int firestay = 0;
	private CharacterController c;
	private Vector3 ast;
	private Vector3 ca;
	private Animator a;
	
	public AnimationClip idle;
	
	public AnimationClip move;
	private bool isfire;
	
	
	
	
	private Vector3[] s = new Vector3[5];
	private Vector3[] angels = new Vector3[5];
	/// <summary>
	/// Starts at 30, so the first pick happens after 70 frames rather than 100.
	/// </summary>
	private int i = 30;
	
	// Use this for initialization
	void Start () {
		c = transform.GetComponent<CharacterController> ();
		
		s [0] = new Vector3 (0.1f,0,0);
		s [1] = new Vector3 (0,0,-0.1f);
		s [2] = new Vector3 (-0.1f,0,0.1f);
		s [3] = new Vector3 (0,0,0.1f);
		s [4] = new Vector3 (-0.1f,0,0);
		angels [0] = new Vector3 (0,0,0);
		angels [1] = new Vector3 (0,90,0);
		angels [2] = new Vector3 (0,180,0);
		angels [3] = new Vector3 (0,270,0);
		angels [4] = new Vector3 (0,315,0);

	}
	
	// Update is called once per frame
	void Update () {
		if (i == 100) {
			i = 0;
			// Range(0, 7) yields 0 to 6; values 5 and 6 both fall to idle, so idle is chosen 2
			// times in 7.
			int ra = UnityEngine.Random.Range (0, 7);
			switch (ra) {
			case 0:
				ast = s [0];
					ca = angels [1];
					isfire = false;
					gameObject.GetComponent<Animation>().Play(move.name);
					break;
				case 1:
					ast = s [1];
				ca = angels [2];
					isfire = false;
				gameObject.GetComponent<Animation>().Play(move.name);
					break;
				case 2:
					ast = s [2];
				ca = angels [4];
					isfire = false;
				gameObject.GetComponent<Animation>().Play(move.name);
					break;
				case 3:
					ast = s [3];
				ca = angels [0];
					isfire = false;
				gameObject.GetComponent<Animation>().Play(move.name);
				break;
			case 4:
				ast = s [4];
				ca = angels [3];
				isfire = false;
				gameObject.GetComponent<Animation>().Play(move.name);
				break;
			default :
					isfire = true;
				gameObject.GetComponent<Animation>().Play(idle.name);
					break;
			
			
			
			}
		}


		i++;

		// Before the first pick, isfire is false and ca is zero, so the animal walks facing 0
		// degrees.
		if (!isfire) {
			// Move goes forward in local space; SimpleMove adds gravity, and its speed argument is
			// per second, so scaling it by deltaTime again makes it very small.
			c.Move (transform.TransformDirection (Vector3.forward * speed * Time.deltaTime));
			c.SimpleMove (Vector3.forward * speed * Time.deltaTime);
			// Heading is snapped each frame, so any rotation from elsewhere is overwritten while
			// walking.
			transform.eulerAngles =ca;
		} else {
			firestay++;
 			if(firestay==50){
			firestay=0;
			}
		}
		
		
	}
}
