using UnityEngine;

public class InstantiatingDinos : MonoBehaviour
{
    public float temptime;
    public float delay;
    public GameObject [] dino = new GameObject[4];
    // Start is called before the first frame update
    void Start()
    {
        temptime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Spawns one dinosaur here every delay seconds, with a random rotation.
        if(Time.time > temptime + delay)
		{
			temptime = Time.time;
			Instantiate(dino[Random.Range(0,dino.Length)], transform.position, Random.rotation);
		}
    }
}
