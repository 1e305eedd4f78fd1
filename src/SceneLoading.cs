/*
 * On Start, loads the Game scene additively, keeping the current scene loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoading : MonoBehaviour
{
    void Start()
    {
        SceneManager.LoadScene("Game", LoadSceneMode.Additive);
    }
}
