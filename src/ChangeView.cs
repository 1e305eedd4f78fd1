using UnityEngine;

public class ChangeView : MonoBehaviour {
    GameObject GameData;
    // Use this for initialization
    void Start() {
        GameObject GameData = GameObject.Find("GameData");
        //hide image and lock stage
        gameObject.transform.GetChild(5).gameObject.SetActive(!gameObject.GetComponent<LevelChosePreScript>().lock_level);
        gameObject.transform.GetChild(1).gameObject.SetActive(GameData.GetComponent<DataControl>().CurrentStage % 2 == 0);
    }
}
