/*
 * Sends three stored scores to three leaderboards once at startup through Unity's Social API.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms.Impl;
public class LeaderBoardSendScore : MonoBehaviour {

    private GameObject GameData;

    private int[] HighScores;

    private string[] LeaderBoardId;
    // Use this for initialization
    void Start () {
        HighScores = GameObject.Find("GameData").GetComponent<DataControl>().Stages;
        LeaderBoardId = new string[3];
        LeaderBoardId[0] = Maze.leaderboard_joystick_time_levels__stage_2;
        LeaderBoardId[1] = Maze.leaderboard_console_time_levels__stage_4;
        LeaderBoardId[2] = Maze.leaderboard_tilt_time_levels__stage_6;

        for (int i = 1;i<=3; i++ ) {
            // Maps i = 1, 2, 3 to Stages[1], [3], [5] and LeaderBoardId[0], [1], [2], so Stages
            // needs at least six entries.
            ReportScore(HighScores[(i*2)-1], LeaderBoardId[i-1]);
        }


    }

   void ReportScore(int Score, string LeaderBoardId)
    {
        // Nothing is sent when no user is signed in.
        if (Social.localUser.authenticated)
        {
            // The callback logs the score whatever its success flag is.
            Social.ReportScore(Score, LeaderBoardId, success =>
            {
                Debug.Log("LeaderBoard score" + Score);
            }
          );

        }
    }

}
