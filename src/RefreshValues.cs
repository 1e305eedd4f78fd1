/*
 * Copies four DataControl values from GameData into Text components on children of Values, both on
 * Start and whenever RefreshAllText is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class RefreshValues : MonoBehaviour
{
    GameObject GameData;
    void Start()
    {
        RefreshAllText();
    }

    public void RefreshAllText()
    {
        GameData = GameObject.Find("GameData");
        GameObject Values = GameObject.Find("Values");
        // Without a Values object nothing is written.
        if (Values != null)
        {
            // Children 4 to 7 hold gold, total stars, extra time and levels passed, in that order.
            Values.transform.GetChild(4).gameObject.GetComponent<Text>().text = GameData.GetComponent<DataControl>().Gold.ToString();
            Values.transform.GetChild(5).gameObject.GetComponent<Text>().text = GameData.GetComponent<DataControl>().SumStar.ToString();
            Values.transform.GetChild(6).gameObject.GetComponent<Text>().text = GameData.GetComponent<DataControl>().ExtraTime.ToString();
            Values.transform.GetChild(7).gameObject.GetComponent<Text>().text = GameData.GetComponent<DataControl>().LevelPass.ToString();
        }
    }
}
