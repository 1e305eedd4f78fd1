using System.IO;
using UnityEngine;

public class LevelController : MonoBehaviour
{
    public bool start;
    public bool beforefinish;
    public int StarNumberCheck;
    /// <summary>
    /// Set by ColliderScript, indexed by star_number - 1.
    /// </summary>
    public bool[] StarCheck = new bool[3];
    public GameObject FinishDialog;
    public GameObject TopCamera;
    bool finished;

    public void UpLook()
    {
        TopCamera.SetActive(!TopCamera.activeSelf);
    }

    /// <summary>
    /// Shows "Finished" or "TimeUp" on the dialog. Only the first finish saves; once finished, the
    /// level stays so and a later time up does nothing.
    /// </summary>
    public void FinishLevelDialogShaper(bool isFinished)
    {
        if (finished)
        {
            return;
        }
        FinishDialog.SetActive(true);
        FinishDialog.transform.Find("Finished").gameObject.SetActive(isFinished);
        FinishDialog.transform.Find("TimeUp").gameObject.SetActive(!isFinished);
        if (isFinished)
        {
            finished = true;
            SaveFinishedLevel();
        }
    }

    void SaveFinishedLevel()
    {
        DataControl DC = GameObject.Find("GameData").GetComponent<DataControl>();
        CurrentLevelObje Level = GameObject.Find("CurrentLevelObje").GetComponent<CurrentLevelObje>();
        // A star already in the level's record is not counted again.
        for (int i = 0; i < StarCheck.Length; i++)
        {
            if (StarCheck[i] && !Level.star123[i])
            {
                Level.star123[i] = true;
                Level.stars++;
                DC.SumStar++;
                DC.Stages[DC.CurrentStage - 1]++;
            }
        }
        // Time stages score the whole seconds left; the stage adds only what beats the record.
        Timer timer = GetComponent<Timer>();
        if (timer != null && (int)timer.All_time > Level.highscore)
        {
            DC.Stages[DC.CurrentStage - 1] += (int)timer.All_time - Level.highscore;
            Level.highscore = (int)timer.All_time;
        }
        Level.Save();

        string NextFileName = Application.persistentDataPath + "/Level" + (DC.CurrentLevel + 1) + "ChosePres.dat";
        LevelChosePre Next = File.Exists(NextFileName) ? JsonUtility.FromJson<LevelChosePre>(File.ReadAllText(NextFileName)) : new LevelChosePre();
        Next.lock_level = false;
        File.WriteAllText(NextFileName, JsonUtility.ToJson(Next));
        DC.Save();
    }
}
