/*
 * Sets up one stage tile, named StagePre plus stage_info. It reads that stage's stars and the
 * player's total stars from DataControl, then compares the total with the stage's unlock
 * threshold. An unlocked tile hides its lock and enables its button, showing the star count on a
 * high-score panel for even stages or on a progress slider for odd ones. A locked tile shows the
 * stars needed. ToLC opens LevelChose for the stage when it is unlocked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class StagePreScript : MonoBehaviour
{
    //stage
    public string image_info;
    public int stage_info;
    int stage_star_num;
    int Sum_Star;
    int StageUnlockStar;
    int[] StageUnlockStarNumbers;
    bool lock_info;
    /// <summary>
    /// 45 stars fill the slider; 18 stars give 0.4.
    /// </summary>
    int full_stage_number = 5 * 9;

    //cnotrol
    GameObject Stage;
    GameObject SumStarStage;
    GameObject Progress;
    GameObject ToLevelChose;
    GameObject Locks;
    GameObject Time;
    GameObject GameData;
    GameObject HighScore;
    GameObject Panel;
    void Start()
    {
        GameData = GameObject.Find("GameData");

        Stage = GameObject.Find("StagePre" + stage_info);
        stage_star_num = GameData.GetComponent<DataControl>().Stages[stage_info - 1];
        Sum_Star = GameData.GetComponent<DataControl>().SumStar;

        Progress = Stage.transform.Find("Progress").gameObject;
        ToLevelChose = Stage.transform.Find("ToLevelChose").gameObject;
        Locks = Stage.transform.Find("Locks").gameObject;
        Time = Stage.transform.Find("Time").gameObject;
        HighScore = Stage.transform.Find("HighScore").gameObject;

        // Only even-numbered stages show the Time child.
        Time.SetActive(stage_info % 2 == 0);
        
        // Thresholds for stages 1 to 6; a stage_info outside 1 to 6 throws
        // IndexOutOfRangeException here.
        StageUnlockStarNumbers = new int[6] { 0, 10, 15, 20, 30, 45 };
        StageUnlockStar = StageUnlockStarNumbers[stage_info - 1];

        if (Sum_Star >= StageUnlockStar)
        {
            Locks.SetActive(false);
            ToLevelChose.GetComponent<Button>().interactable = true;
            if (stage_info % 2 == 0)
            {
                HighScore.SetActive(true);
                Panel = HighScore.transform.Find("Panel").gameObject;
                SumStarStage = Panel.transform.Find("SumStarStage").gameObject;
                SumStarStage.GetComponent<Text>().text = stage_star_num.ToString();
            }
            else
            {
                Panel = Progress.transform.Find("Panel").gameObject;
                SumStarStage = Panel.transform.Find("SumStarStage").gameObject;
                SumStarStage.GetComponent<Text>().text = stage_star_num.ToString();
                Progress.SetActive(true);
                Progress.GetComponent<Slider>().value = (float)stage_star_num / full_stage_number;
            }
        }
        else
        {
            GameObject StarNum = Locks.transform.Find("StarNumber").gameObject;
            StarNum.GetComponent<Text>().text = StageUnlockStar.ToString();
        }
    }
    public void ToLC()
    {
        Debug.Log("StageClick");
        // Compares against the total read in Start, not a fresh one.
        if (Sum_Star >= StageUnlockStarNumbers[stage_info - 1])
        {
            Debug.Log("StageGoodToGo");
            // Timer reads CurrentStage to size the level's time limit.
            GameData.GetComponent<DataControl>().CurrentStage = stage_info;
            SceneManager.LoadScene("LevelChose");
        }
    }

}
