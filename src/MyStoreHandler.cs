/*
 * Reads and writes coins through the totalCoins pref and prices trains by index.
 */
using UnityEngine;

public class MyStoreHandler : MonoBehaviour
{
    public int[] trainPrices = { 0, 500, 1000, 2000 };

    public static MyStoreHandler myStoreInstance;

    void Awake()
    {
        myStoreInstance = this;
    }

    public int getTotalCoins()
    {
        return PlayerPrefs.GetInt("totalCoins");
    }

    public void setTotalCoins(int coins)
    {
        PlayerPrefs.SetInt("totalCoins", coins);
    }

    public int returnCostOfProduct(int productNumber)
    {
        // An index outside 0 to 3 throws IndexOutOfRangeException.
        return trainPrices[productNumber];
    }

    // Takes nothing off: unlockTrain does.
    public bool buyProduct(int productNumber)
    {
        // With 499 coins and price 500 this is false; with 500 coins it is true.
        return getTotalCoins() >= returnCostOfProduct(productNumber);
    }
}
