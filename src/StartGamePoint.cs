/*
 * When a collider enters this trigger, sets LevelController.start on Scripts to true.
 */
using UnityEngine;

public class StartGamePoint : MonoBehaviour
{
    void OnTriggerEnter()
    {
        GameObject Scripts = GameObject.Find("Scripts");
        Scripts.GetComponent<LevelController>().start = true;
    }
}
