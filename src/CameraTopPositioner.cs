/*
 * Places the top camera above the current level prefab at start, and stores in CurrentLevelObje
 * that level's 1-based index within its stage of 15 levels.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;


public class CameraTopPositioner : MonoBehaviour {
	void Start () {
        GameObject GameData = GameObject.Find("GameData");
        GameObject CurrentLevelObje = GameObject.Find("CurrentLevelObje");
        int prefab_number = CurrentLevelObje.GetComponent<CurrentLevelObje>().prefab_number = GameData.GetComponent<DataControl>().CurrentLevel - 15 * (GameData.GetComponent<DataControl>().CurrentStage - 1);
        // Example: level 17 in stage 2 gives prefab 2, so y is 72.08, and because 2 is even, x and
        // z become -4.
        float level_positioner = (prefab_number - 1) * 16.08f + 56;
        transform.position = prefab_number % 2 == 0 ? new Vector3(-4, level_positioner, -4) : new Vector3(0, level_positioner, 0);

	}
}
