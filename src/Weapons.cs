/*
 * Shop price, ownership flag, preview model and in-level player prefab for one weapon.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Weapons", menuName ="Create Weapon", order = 0)]
public class Weapons : ScriptableObject
{
    public int price;
	public bool isBuy;
    public GameObject Weaponmodel;
	public GameObject weaponPlayer;
}
