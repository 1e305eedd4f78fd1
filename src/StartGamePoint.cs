using UnityEngine;

public class StartGamePoint : MonoBehaviour
{
    /// <summary>
    /// Any collider entering this trigger sets the level's start flag.
    /// </summary>
    void OnTriggerEnter()
    {
        GameObject LC = GameObject.Find("Scripts");
        LC.GetComponent<LevelController>().start = true;
    }
}
