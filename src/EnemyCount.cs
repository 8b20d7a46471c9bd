using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyCount : MonoBehaviour
{
    // here i will print the total and kiiled enemies
	public int TotalEnemies;
	int KilledEnemies;
	
	public Text TotalEnemiesText;
	public Text KilledEnemiesText;
	
	public int sp;
    // Start is called before the first frame update
    void Start()
    {
      
    }
	
    
	
    // Update is called once per frame
    void Update()
    {
	 	 // sp is a difficulty tier from kills: 5 gives 1, 10 gives 2, 15 gives 3, 20 or more gives
	 	 // 4. Later checks override earlier ones.
	 	 if(KilledEnemies >= 5)
			 sp =1;
		 
		  if(KilledEnemies >= 10)
			 sp =2;
		 
		  if(KilledEnemies >= 15)
			 sp =3;
		  
		  if(KilledEnemies >= 20)
			sp =4;
		  
		
		
		TotalEnemiesText.text = TotalEnemies.ToString();
		KilledEnemiesText.text = KilledEnemies.ToString();
    }
	
	IEnumerator wait()
	{
		print("Task Completed");
		yield return new WaitForSeconds(2f);
		
		GameObject.Find("Canvas").GetComponent<GameStates>().LevelComplete();
		
	}
	
	/// <summary>
	/// Called once per dinosaur by DeadDino.
	/// </summary>
	public void EnemyKill()
	{
	      KilledEnemies ++;	
	      if(KilledEnemies == TotalEnemies)
			StartCoroutine(wait());
	}
}
