using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Kill sequence. Its Start runs when DinoHealth enables this component at zero health.
/// </summary>
public class DeadDino : MonoBehaviour
{
	public AnimationClip Death;
    // Start is called before the first frame update
    void Start()
    {
      StartCoroutine(dead());
    
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	
	IEnumerator dead()
	{
		
		// The collider goes first so the corpse takes no more bullet hits.
		Destroy(gameObject.GetComponent<BoxCollider>());
		gameObject.GetComponent<Animation>().Play(Death.name);
		GameObject.Find("Canvas").GetComponent<EnemyCount>().EnemyKill();
		// Each kill adds 20 to the saved total and 20 to the level score. The body is removed 5
		// seconds later.
		PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score")+20);
		GameObject.Find("Canvas").GetComponent<GameStates>().levelscoreinc();
		
		yield return new WaitForSeconds(5f);
		
		Destroy(gameObject);
	}
}
