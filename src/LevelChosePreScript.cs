using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChosePreScript : MonoBehaviour
{
    /// <summary>
    /// The level's place in its stage, 1 to 15.
    /// </summary>
    public int prefab_number;
    public bool lock_level;
    int level_number;
    GameObject GameData;

    void Awake()
    {
        GameData = GameObject.Find("GameData");
        level_number = prefab_number + 15 * (GameData.GetComponent<DataControl>().CurrentStage - 1);
        string FileName = Application.persistentDataPath + "/Level" + level_number + "ChosePres.dat";
        // The saved record replaces the inspector value before ChangeView's Start reads it.
        if (File.Exists(FileName))
        {
            lock_level = JsonUtility.FromJson<LevelChosePre>(File.ReadAllText(FileName)).lock_level;
        }
    }

    public void ToGame()
    {
        // A locked level does nothing.
        if (!lock_level)
        {
            GameData.GetComponent<DataControl>().CurrentLevel = level_number;
            GameData.GetComponent<DataControl>().Save();
            SceneManager.LoadScene("Game");
        }
    }
}
