/*
 * Resumes time and returns to the LevelChose scene; timeScale is global, so it has to be reset
 * before the load.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BackFromPause : MonoBehaviour
{
    public void Back_From_Pause()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("LevelChose");
    }
}
