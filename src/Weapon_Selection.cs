/*
 * Weapon shop carousel over the WeaponsData list. Next and Previous wrap currentIndex around the
 * list. LoadWeapon then shows the buy or next buttons by ownership, one preview model, the
 * weapon's property panel and its price. Each weapon shown is saved as CurrentPlayer for
 * PlayerManager, and purchases spend the saved Score.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Weapon_Selection : MonoBehaviour
{
    public WeaponsData allWeapons;
    public Text priceText;
    public Text totalCoins;
    public GameObject buyButton,nextButton,priceObject;
    public GameObject[] weaponsProperties;
    int currentIndex = 0;
    GameObject weaponModel;
    // Start is called before the first frame update
    void Start()
    {
        GetDataFromPrefs();
        LoadWeapon();
    }

  

    public void Next()
    {
        // The old panel is hidden before the index moves, so only the current one stays active.
        weaponsProperties[currentIndex].SetActive(false);
        currentIndex++;

        // With four weapons, Next from index 3 returns to 0, and Previous from 0 goes to 3.
        if(currentIndex >= allWeapons.all_Weapons.Length)
        {
            currentIndex = 0;
        }

        LoadWeapon();
    }

    public void Previous()
    {
        weaponsProperties[currentIndex].SetActive(false);
        currentIndex--;

        if(currentIndex<0)
        {
            currentIndex = allWeapons.all_Weapons.Length-1;
        }

        LoadWeapon();

    }

    public void BuyWeapon()
    {
        int coins = PlayerPrefs.GetInt("Score");
        if (coins >= allWeapons.Get_Price(currentIndex) && !allWeapons.all_Weapons[currentIndex].isBuy)
        {
            allWeapons.all_Weapons[currentIndex].isBuy = true;
            PlayerPrefs.SetInt("Weapon_"+currentIndex, 1);
            coins = coins - allWeapons.Get_Price(currentIndex);
        }
        // Runs even when the buy is refused, writing back the unchanged total; 500 coins and a 300
        // price leave 200.
        PlayerPrefs.SetInt("Score", coins);
        LoadWeapon();
    }
    private void LoadWeapon()
    {
        if(allWeapons.all_Weapons[currentIndex].isBuy)
        {
            nextButton.SetActive(true);
            buyButton.SetActive(false);
            priceObject.SetActive(false);
        }
        else
        {
            nextButton.SetActive(false);
            buyButton.SetActive(true);
            priceObject.SetActive(true);
        }
        // Removes the previous preview so only one model exists at a time.
        if (weaponModel != null)
        {
            Destroy(weaponModel);
        }

        // Save Data

        PlayerPrefs.SetInt("CurrentPlayer", currentIndex);

        weaponModel =  Instantiate(allWeapons.GetWeaponModel(currentIndex)) as GameObject;

        weaponsProperties[currentIndex].SetActive(true);
        totalCoins.text = PlayerPrefs.GetInt("Score").ToString();
        priceText.text = allWeapons.Get_Price(currentIndex).ToString();
    }

    void GetDataFromPrefs()
    {  
        totalCoins.text = PlayerPrefs.GetInt("Score").ToString();
        currentIndex = PlayerPrefs.GetInt("CurrentPlayer",0);

        // The loop starts at 1, so weapon 0's isBuy comes only from the asset. A missing Weapon_
        // key is created as 0 and leaves isBuy as the asset has it.
        for (int i = 1; i < allWeapons.all_Weapons.Length; i++)
        {
            if (PlayerPrefs.HasKey("Weapon_" + i))
            {
                if(PlayerPrefs.GetInt("Weapon_" + i) == 1)
                {
                    allWeapons.all_Weapons[i].isBuy = true;
                }
                else
                {
                    allWeapons.all_Weapons[i].isBuy = false;
                }
            }
            else
            {
                PlayerPrefs.SetInt("Weapon_" + i, 0);
            }
        }
        
    }
}
