/*
 * Holds the saved record of the level being played: high score, time, lock state, star count and
 * per-star flags. Awake works out the file for the current level from GameData and loads it, and
 * Save writes the same fields back as JSON under persistentDataPath. Awake also stores the level's
 * index within its 15-level stage.
 */
using System.IO;
using UnityEngine;

public class CurrentLevelObje : MonoBehaviour {
    public int prefab_number;
    public int highscore;
    public int stars;
    public bool lock_level;
    string filename;
    GameObject ParentObje;
    int stage_number, level_number;
    public bool[] star123 = new bool[3];
    int time;
    GameObject GameData;
    // Use this for initialization
    void Awake() {
        GameData = GameObject.Find("GameData");
        level_number = GameData.GetComponent<DataControl>().CurrentLevel;
        // The file uses the overall level number, so level 17 reads "/Level17ChosePres.dat".
        filename = "/Level" + level_number + "ChosePres.dat";
        GameObject CurrentLevelObje = GameObject.Find("CurrentLevelObje");
        CurrentLevelObje.GetComponent<CurrentLevelObje>().prefab_number = GameData.GetComponent<DataControl>().CurrentLevel - 15 * (GameData.GetComponent<DataControl>().CurrentStage - 1);
        // Level 0 skips loading, and the fields keep their defaults.
        if (level_number != 0)
        {
            Load();
        }
		
	}
    public void Save()
    {
        LevelChosePre data = new LevelChosePre();

        data.highscore = highscore;
        data.time = time;
        data.lock_level = lock_level;
        data.stars = stars;
        data.star123 = star123;
        File.WriteAllText(Application.persistentDataPath + filename, JsonUtility.ToJson(data));
    }

    public void Load() {
        // A missing file leaves every field at its current value.
        if (File.Exists(Application.persistentDataPath + filename))
        {
            string json = File.ReadAllText(Application.persistentDataPath + filename);
            LevelChosePre data = JsonUtility.FromJson<LevelChosePre>(json);

            highscore = data.highscore;
            time = data.time;
            lock_level = data.lock_level;
            stars = data.stars;
            star123 = data.star123;
        }
    }

}
