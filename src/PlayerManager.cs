/*
 * During Awake, spawns the player prefab of the weapon saved under CurrentPlayer at
 * playerSpawnPos, using weapon 0 if none is saved.
 */
using UnityEngine;


public class PlayerManager : MonoBehaviour
{
    public WeaponsData data;
    
    public Transform playerSpawnPos;

    private void Awake()
    {
        GameObject player = Instantiate(data.GetCurrentPlayer(PlayerPrefs.GetInt("CurrentPlayer", 0))) as GameObject;
        player.transform.position = playerSpawnPos.position;
    }
}
