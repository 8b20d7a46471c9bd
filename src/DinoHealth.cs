using UnityEngine;

public class DinoHealth : MonoBehaviour
{
   int health;
    // Start is called before the first frame update
    void Start()
    {
      health=100; 
    }

    // Update is called once per frame
    void Update()
    {
        // Five hits take 100 to 0. At zero the hit scripts are removed and the death sequence
        // starts.
        if(health <=0)
		{
			Destroy(gameObject.GetComponent<Hit_Body>());
			Destroy(gameObject.GetComponent<AS_BulletHiter>());
			Destroy(gameObject.GetComponent<BulletHitScript>());
		  	gameObject.GetComponent<DeadDino>().enabled = true;
			
		}
    }
	
	public void healthdec()
	{
		health-=20;
	}
}
