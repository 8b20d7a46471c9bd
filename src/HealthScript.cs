/*
 * Each Bullet hit lowers count from 2. While count stays at 0 or above (the first two hits), it
 * stops its splineMove, plays Death and fails the level two seconds later. It destroys itself
 * after 60 seconds.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour
{
    public Animation anim;
    int count=2;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animation>();
        Invoke("DestroyObject", 60f);
    }


    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.CompareTag("Bullet"))
        {
            count -= 1;
            if(count>=0)
            {
                GetComponent<SWS.splineMove>().enabled = false;
                anim.Play("Death");
                Invoke("Die", 2f);
            }
        }
    }

    void Die()
    {
        FindObjectOfType<GameStates>().LevelFail();
    }

    void DestroyObject()
    {
        Destroy(gameObject);
    }
}
