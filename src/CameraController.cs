/*
 * Activates the child of Cameras that matches the current stage from DataControl.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public int c_on_number;

    private void Start()
    {
        GameObject cameras = GameObject.Find("Cameras");
        GameObject GameData = GameObject.Find("GameData");
        int CurrentStage = GameData.GetComponent<DataControl>().CurrentStage;
        // Rounds the stage up to half: stages 1 and 2 give 1, stages 3 and 4 give 2, and the child
        // index is one less.
        c_on_number = CurrentStage % 2 != 0 ? (CurrentStage + 1) / 2 : CurrentStage / 2;
        GameObject CurrentCamera = cameras.transform.GetChild(c_on_number - 1).gameObject;
        CurrentCamera.SetActive(true);
    }
}
