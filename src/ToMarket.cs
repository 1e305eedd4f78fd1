/*
 * Records the active scene's name in DataControl.LastScene, then loads the Market scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToMarket : MonoBehaviour
{
    public void Tomarket()
    {
        GameObject GameData = GameObject.Find("GameData");
        GameData.GetComponent<DataControl>().LastScene = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene("Market");
    }
}
