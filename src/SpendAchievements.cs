/*
 * Tracks purchase counters (gold spent, keys, time, balls) and twelve achievement flags, saves
 * them as JSON under the persistent data path and reports progress to Google Play Games. Start
 * configures and activates the Play Games platform, then restores saved values with Load. Callers
 * set the counters and achievementType, then call Save, which first checks thresholds and reports
 * progress, then writes the file. Each flag is set from the success value of its report's
 * callback.
 */
using System;
using System.IO;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class SpendAchievements : MonoBehaviour
{
    //scripts
    public int SpendGold;
    public int BuyKey;
    public int BuyTime;
    public int HaveBall;
    public int achievementType;

    //social
    string FileName;
    string AchievementId;
    float GoldPoint;
    float KeyPoint;
    float TimePoint;
    float BallPoint;
    bool[] AllAchievments;
    void Start()
    {
        // Divisors for the progress-style achievements: e.g. SpendGold 5000 gives 5000/25000*100 =
        // 20 percent for index 11.
        GoldPoint = 25000f;
        TimePoint = 200f;
        KeyPoint = 30f;
        BallPoint = 15f;
        AllAchievments = new bool[12];
        // Start value before Load, kept when no save file can be read.
        HaveBall = 1;
        FileName = Application.persistentDataPath + "/SpendAchData.dat";
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.DebugLogEnabled = false;
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        // recover earlier datas
        Load();
    }

    public void ShowAchievementsSocial(string AchievementId, float Progress, int AchievementNum) //For finishing degrees
    {
        // Nothing is reported unless the local user is signed in and the id is non-null; the flag
        // then stays unchanged.
        if (Social.localUser.authenticated)
        {
            if(AchievementId != null)
                Social.ReportProgress(AchievementId, Progress, (bool succes) =>
                {
                    // A failed report writes false, so that achievement is checked again on the
                    // next Save.
                    AllAchievments[AchievementNum] = succes;
                });
        }
    }

    private void ControlForAchievements()
    {
        // achievementType selects one group to check (0 time, 1 key, 2 ball); the gold checks
        // below run for every type.
        if (achievementType == 0) //time
        {
            if (!AllAchievments[0] && BuyTime >= 50)
            {
                ShowAchievementsSocial(TDMBGPS.achievement_buy_some_time, 100, 0);//Buy some time
            }
            if (!AllAchievments[1] && BuyTime >= 100)
            {
                ShowAchievementsSocial(TDMBGPS.achievement_countdown_breaker, 100, 1);//Countdown breaker
            }
            if (!AllAchievments[2])
            {
                // BuyTime is divided by a float, so progress is fractional: 50 bought gives 25.
                ShowAchievementsSocial(TDMBGPS.achievement_ruler_of_time, (BuyTime / TimePoint) * 100, 2);//Ruler of time
            }
        }
        if (achievementType == 1) //key
        {
            if (!AllAchievments[3] && BuyKey >= 10)
            {
                ShowAchievementsSocial(TDMBGPS.achievement_locksmith, 100, 3);//Locksmith
            }
            if (!AllAchievments[4] && BuyKey >= 20)
            {
                ShowAchievementsSocial(TDMBGPS.achievement_no_lock, 100, 4);//Can't stop us
            }
            if (!AllAchievments[5])
            {
                ShowAchievementsSocial(TDMBGPS.achievement_key_master, (BuyKey / KeyPoint) * 100, 5);//Key Master
            }
        }
        if (achievementType == 2) //ball
        {
            if (!AllAchievments[6] && HaveBall >= 5)
            {
                ShowAchievementsSocial(TDMBGPS.achievement_ball_bender, 100, 6);//Ball Bender
            }
            if (!AllAchievments[7] && HaveBall >= 10)
            {
                ShowAchievementsSocial(TDMBGPS.achievement_collecter, 100, 7);//Collecter
            }
            if (!AllAchievments[8] && HaveBall >= 15)
            {
                ShowAchievementsSocial(TDMBGPS.achievement_all_balls, 100, 8);//All balls
            }
        }
        if (!AllAchievments[9] && SpendGold >= 5000)
        {
            ShowAchievementsSocial(TDMBGPS.achievement_buisnessman, 100, 9);//Buisnessman
        }
        if (!AllAchievments[10] && SpendGold >= 10000)
        {
            ShowAchievementsSocial(TDMBGPS.achievement_master, 100, 10);//Master
        }
        if (!AllAchievments[11])
        {
            ShowAchievementsSocial(TDMBGPS.achievement_king, (SpendGold / GoldPoint) * 100, 11);//King
        }
    }
    public void Save()
    {
        ControlForAchievements();
        SpendBuyAmount SBA = new SpendBuyAmount();
        SBA.SpendGold = SpendGold;
        SBA.BuyKey = BuyKey;
        SBA.BuyTime = BuyTime;
        SBA.HaveBall = HaveBall;
        // Shares the live array, so the flags written are those set by the time ToJson runs.
        SBA.AllAchievments = AllAchievments;
        File.WriteAllText(FileName, JsonUtility.ToJson(SBA));
    }
    public void Load()
    {
            if (File.Exists(FileName))
            {
                SpendBuyAmount SBB = null;
                // An ArgumentException from malformed JSON is swallowed, leaving SBB null and the
                // current values untouched.
                try
                {
                    SBB = JsonUtility.FromJson<SpendBuyAmount>(File.ReadAllText(FileName));
                }
                catch (ArgumentException)
                {
                }
                if (SBB != null)
                {
                    SpendGold = SBB.SpendGold;
                    BuyTime = SBB.BuyTime;
                    BuyKey = SBB.BuyKey;
                    HaveBall = SBB.HaveBall;
                    // Replaces the array created in Start with the one read from the file.
                    AllAchievments = SBB.AllAchievments;
                }
            }
    }
}

/// <summary>
/// Save-file shape: JsonUtility matches JSON keys to these public field names, so a renamed field
/// is left unfilled when older files load.
/// </summary>
[Serializable]
class SpendBuyAmount
{
    public int SpendGold;
    public int BuyTime;
    public int BuyKey;
    public int HaveBall;
    public bool[] AllAchievments;
}
