/*
 * Limits the player to three timed up-looks of five seconds each. Each click calls
 * LevelController.UpLook and then either starts a look with a countdown or ends the current one.
 * Update ends a look by calling OnClicked when its time runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpLookRestrictions : MonoBehaviour
{
    enum UpLookStates {UpLooking, NoUpLook};
    bool UpLooking;
    int RemainLooks;
    float UpLookTime;
    string TimerText;
    GameObject UpLookTimer;
    void Start()
    {
        RemainLooks = 3;
        UpLookTime = 5.0f;
        UpLooking = false;
        UpLookTimer = gameObject.transform.GetChild(0).gameObject;
    }
    public void OnClicked()
    {
        GameObject.Find("Scripts").GetComponent<LevelController>().UpLook();
        // Checked before UpLooking, so ending the third look, by click or by timeout, deactivates
        // the button instead of hiding the timer.
        if(RemainLooks == 0){
            gameObject.SetActive(false);
        }
        else if(UpLooking){
            UpLooking = false;
            UpLookTimer.GetComponent<Text>().enabled = false;
        }
        else{
            RemainLooks--;
            UpLookTime = 5.0f;
            UpLooking = true;
            UpLookTimer.GetComponent<Text>().enabled = true;
            gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = RemainLooks.ToString();
        }
    }
    void Update()
    {
        if (UpLooking)
        {
            if (UpLookTime > 0)
            {
                UpLookTime -= Time.deltaTime;
                TimerText = ((int)UpLookTime).ToString();
                UpLookTimer.GetComponent<Text>().text = TimerText;
            }
            else
            {
                OnClicked();
            }
        }

    }
}
