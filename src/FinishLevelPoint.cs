using UnityEngine;

public class FinishLevelPoint : MonoBehaviour
{
    /// <summary>
    /// Counts only when the ball came in through the start and passed BeforeFinish.
    /// </summary>
    void OnTriggerEnter()
    {
        if (GameObject.Find("Scripts").GetComponent<LevelController>().beforefinish)
        {
            Unlock();
        }
    }

    /// <summary>
    /// The level counts as finished, as though the ball had reached the finish.
    /// </summary>
    public void Unlock()
    {
        GameObject.Find("Scripts").GetComponent<LevelController>().FinishLevelDialogShaper(true);
    }
}
