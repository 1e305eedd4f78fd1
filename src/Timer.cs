/*
 * Counts down a per-level time limit and shows it as m:ss in TimerText. Once it runs out, it calls
 * LevelController.FinishLevelDialogShaper(false) on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public float All_time;
    GameObject timer_text;
    GameObject Scripts;
    string time_text;
    void Start()
    {
        // Integer math: stage 2, level 17 gives 30 + ((1-1)*5+15)*(17-15) = 60 seconds.
        All_time = 30 + ((GameObject.Find("GameData").GetComponent<DataControl>().CurrentStage / 2 - 1) * 5 + 15) *
            (GameObject.Find("GameData").GetComponent<DataControl>().CurrentLevel - (GameObject.Find("GameData").GetComponent<DataControl>().CurrentStage - 1) * 15);


        Debug.Log(((GameObject.Find("GameData").GetComponent<DataControl>().CurrentStage / 2 - 1) * 5 + 15).ToString());
        timer_text = GameObject.Find("TimerText");
       
    }

    void Update()
    {
        if (All_time > 0)
        {
            All_time -= Time.deltaTime;
            float time_minutes = All_time / 60.0f;
            // Float remainder: 75.4 seconds shows as 1:15.
            float time_seconds = All_time % 60;
            time_text = ((int)time_minutes).ToString() + ":" + ((int)time_seconds).ToString("00");
            timer_text.GetComponent<Text>().text = time_text;


        }
        else
        {
            GameObject.Find("Scripts").GetComponent<LevelController>().FinishLevelDialogShaper(false);
        }
    }
}
