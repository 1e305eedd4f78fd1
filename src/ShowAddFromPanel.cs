/*
 * On Start, requests a rewarded video from the Gift object's component, then calls its show method
 * every frame.
 */
using UnityEngine;

public class ShowAddFromPanel : MonoBehaviour
{
    void Start()
    {
        GameObject.Find("Gift").GetComponent<RewardedBasedAdmob>().RequestRewardBasedVideo();
    }
    private void Update()
    {
        GameObject.Find("Gift").GetComponent<RewardedBasedAdmob>().ShowRewardBasedAdd();
    }

}
