/*
 * Shows a rewarded video ad and, when the ad grants a reward, unlocks the level's finish point.
 * Start subscribes the reward handler to the shared ad instance and requests a video. OnDestroy
 * removes that handler. ShowRewardBasedAdd plays an ad only after it has finished loading.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AddForNextLevel : MonoBehaviour
{

    private RewardBasedVideoAd AddFoNextrewardBasedVideo;
    public GameObject Dialog;


    // Use this for initialization
    public void Start()
    {
        this.AddFoNextrewardBasedVideo = RewardBasedVideoAd.Instance;
        AddFoNextrewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        RequestRewardedVideo();
    }

    void OnDestroy()
    {
        // Unsubscribes through the singleton Instance, which is the same object cached in Start,
        // so the handler stops firing once this object is gone.
        RewardBasedVideoAd.Instance.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
    }


    public void ShowRewardBasedAdd()
    {
        if (this.AddFoNextrewardBasedVideo.IsLoaded())
        {

            this.AddFoNextrewardBasedVideo.Show();
        }
        else
        {
            print("Add's not loaded yet");
        }
    }

    private void RequestRewardedVideo()
    {
        Debug.Log("AdForNextLevelRequest");
        string adUnitId = "YOUR_NEXT_LEVEL_AD_UNIT_ID";

        AdRequest request = new AdRequest.Builder().Build();
        AddFoNextrewardBasedVideo.LoadAd(request, adUnitId);
    }



    public event EventHandler<Reward> OnAdRewarded;
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {

        if (args.Amount > 0)
        {

            Debug.Log("RewardAddnextLevel");
            args.Amount--;
            GameObject.Find("FinishPoint").GetComponent<FinishLevelPoint>().Unlock();

        }

    }





}
