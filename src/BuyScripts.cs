/*
 * Handles gold purchases in the shop. Each buy checks the gold cached from DataControl, moves the
 * price from Gold into an item count and saves. It then updates and saves SpendAchievements,
 * refreshes the on-screen values and logs a Firebase spend event.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;
public class BuyScripts : MonoBehaviour {
    GameObject GameData;
    GameObject Scripts;
    int Gold;
    private void Start()
    {
        GameData = GameObject.Find("GameData");
        Scripts = GameObject.Find("Scripts");
        Gold = GameData.GetComponent<DataControl>().Gold;

    }

    public void BuyTime()
    {
        // Compares against the cached Gold, which is refreshed only after a purchase; for example,
        // 120 gold allows one buy and leaves 70.
        if (Gold >= 50)
        {
            GameData.GetComponent<DataControl>().Gold -= 50;
            GameData.GetComponent<DataControl>().ExtraTime++;
            GameData.GetComponent<DataControl>().Save();
            // achievementType records which purchase was made: 0 for time here, 1 for a level pass
            // in BuyLevePass.
            Scripts.GetComponent<SpendAchievements>().achievementType = 0;
            Scripts.GetComponent<SpendAchievements>().SpendGold += 50;
            Scripts.GetComponent<SpendAchievements>().BuyTime++;
            Scripts.GetComponent<SpendAchievements>().Save();
            // Re-reads Gold after the deduction so the next check sees the new balance.
            Gold = GameData.GetComponent<DataControl>().Gold;
            GameObject.Find("Scripts").GetComponent<RefreshValues>().RefreshAllText();
           
            FBSpendVirtualCurrency("Time", "Gold", 50);

        }
    }

    public void BuyLevePass()
    {
        if (Gold >= 500)
        {
            GameData.GetComponent<DataControl>().Gold -= 500;
            GameData.GetComponent<DataControl>().LevelPass++;
            GameData.GetComponent<DataControl>().Save();
            Scripts.GetComponent<SpendAchievements>().achievementType = 1;
            Scripts.GetComponent<SpendAchievements>().SpendGold += 500;
            Scripts.GetComponent<SpendAchievements>().BuyKey++;
            Scripts.GetComponent<SpendAchievements>().Save();
            Gold = GameData.GetComponent<DataControl>().Gold;
            GameObject.Find("Scripts").GetComponent<RefreshValues>().RefreshAllText();
          
            FBSpendVirtualCurrency("Key", "Gold", 500);
        }
    }

    /// <summary>
    /// Logs a spend_virtual_currency event with the item, the currency name and the amount, such as
    /// Time, Gold, 50.
    /// </summary>
    public void FBSpendVirtualCurrency(string ItemName,string VirtualCurenncyName,int Value)
    {
        Debug.Log(ItemName + " " + VirtualCurenncyName + " " + Value);
        Parameter[] Parameters = {
                    new Parameter(FirebaseAnalytics.ParameterItemName, ItemName),
                    new Parameter(FirebaseAnalytics.ParameterVirtualCurrencyName, VirtualCurenncyName),
                    new Parameter(FirebaseAnalytics.ParameterValue, Value)
                    };
        FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventSpendVirtualCurrency, Parameters);

    }
}
