/*
 * Makes this enemy react to the player. Within AttackDist it plays Attack and sets a to 1, which
 * cuts PlayerHealth by 3 once per delay seconds. A Bullet hit destroys the bullet, spawns blood,
 * lowers DinoHealth, removes the Cractor component and starts a Run chase toward Player. The chase
 * speed rises with EnemyCount.sp.
 */
using UnityEngine;

public class BulletHitScript : MonoBehaviour
{
	public AnimationClip Run;
	public AnimationClip Attack;
	public GameObject blood;
	
	public bool isRun;
	public bool isAttack;
	
	public Transform Player;
	public float AttackDist;
	
	public int runspeed;
	public float temptime;
	public float delay;
	
	public int a;
	
	
    void Start()
    {
      
       runspeed = 5;
	   temptime= Time.time;
    }

    // Update is called once per frame
    void Update()
    {
       float PlayerDistance = Vector3.Distance (transform.position, Player.position);
	  
	 	// a still holds last frame's value here, since it is set further down.
	 	if(a==1 && Time.time> temptime + delay){ //  PlayerHealth
		temptime=Time.time;
		
		print("failing");
		GameObject.Find("Canvas").GetComponent<PlayerHealth>().healthdec();
	}	
	  
	  // The dinosaur attacks while the player is within AttackDist, and stops once the player gets away.
	  isAttack = PlayerDistance <= AttackDist;
		
		
		if(isRun)
		{
			transform.LookAt(Player);
		gameObject.transform.position = Vector3.MoveTowards(transform.position, Player.position, Time.deltaTime * runspeed);
		}
		
		if(isAttack)
		{
			// Entering attack range ends the chase; only another bullet hit restarts it.
			isRun=false;
			 gameObject.GetComponent<Animation>().Play(Attack.name);
			 a=1;
		}
		else
			a=0;
		
		// Speed is in units per second, so sp 2 moves the enemy 15 units each second.
		if(GameObject.Find("Canvas").GetComponent<EnemyCount>().sp== 1)
		{
			runspeed = 10;
		}
	    if(GameObject.Find("Canvas").GetComponent<EnemyCount>().sp== 2)
		{
			runspeed = 15;
		}
		
	   if(GameObject.Find("Canvas").GetComponent<EnemyCount>().sp== 3)
		{
			runspeed = 20;
		}
	   
	   
	    if(GameObject.Find("Canvas").GetComponent<EnemyCount>().sp== 4)
		{
			runspeed = 25;
		}
    }
	
	public void OnCollisionEnter(Collision col)
	{
		
		if(col.collider.tag== "Bullet")
		{
			print("BulletHits");
			Destroy(col.collider.gameObject);
			Instantiate(blood, col.collider.gameObject.transform.position, Quaternion.identity);
			gameObject.GetComponent<DinoHealth>().healthdec();
			Destroy(gameObject.GetComponent<Cractor>());
			gameObject.GetComponent<Animation>().Play(Run.name);
			isRun=true;
			
		}
	}
}
