/*
 * Every spawnTime seconds, first after 5, spawns a random animals prefab here unless
 * Time.timeScale is 0.
 */
using UnityEngine;

public class AnimalSpawner : MonoBehaviour
{
	
    public GameObject[] animals;

    public int spawnTime = 15; 

    void Start()
    {
        InvokeRepeating("Spawn", 5, spawnTime);
    }


    void Spawn()
    {
        if (Time.timeScale == 0) return;
        Instantiate(animals[Random.Range(0, animals.Length)], transform.position, Quaternion.identity);
    }
}
