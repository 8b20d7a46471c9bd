/*
 * Ordered weapon list. The getters index all_Weapons directly, so shop indexes, CurrentPlayer and
 * Weapon_ keys are positions here and must stay below its Length.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Weapon Container", menuName ="Create Weapon Container", order = 1)]
public class WeaponsData : ScriptableObject
{
    public Weapons[] all_Weapons;



    public GameObject GetWeaponModel(int index)
    {
        return all_Weapons[index].Weaponmodel;
    }

    public GameObject GetCurrentPlayer(int index)
    {
        return all_Weapons[index].weaponPlayer;
    }

    public int Get_Price(int index)
    {
        return all_Weapons[index].price;
    }
}
