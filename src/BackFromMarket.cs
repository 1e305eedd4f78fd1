/*
 * Leaves the market by loading the scene stored in DataControl.LastScene on the GameData object,
 * falling back to the Main scene when that value is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BackFromMarket : MonoBehaviour
{

   

    public void Backfrommarket()
    {
        GameObject GameData = GameObject.Find("GameData");
        string LastScene = GameData.GetComponent<DataControl>().LastScene;
        if (LastScene.Equals(string.Empty))
        {
            SceneManager.LoadScene("Main");
        }
        else
        {
            SceneManager.LoadScene(LastScene);
        }
    }
}
