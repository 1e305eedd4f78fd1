/*
 * Grants 500 gold per rewarded video. Start initializes the ads SDK and subscribes to rewards,
 * RequestRewardBasedVideo loads a video, and ShowRewardBasedAdd plays it only once it has loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class RewardedBasedAdmob : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    public void Start()
    {

        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
    }
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
    }
    public void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";

        AdRequest request = new AdRequest.Builder()
        .Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }
    public void ShowRewardBasedAdd()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            // The show time is stored in DataControl and saved before the ad plays, and then
            // RewardedAddTime.Start is called again on the AddText object.
            GameObject.Find("GameData").GetComponent<DataControl>().lastTicks = System.DateTime.Now.Ticks;
            GameObject.Find("GameData").GetComponent<DataControl>().Save();
            GameObject.Find("AddText").GetComponent<RewardedAddTime>().Start();
            gameObject.transform.Find("LoadingAddPanel").gameObject.SetActive(false);
            this.rewardBasedVideo.Show();

        }
    }


    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {

        // Each reward callback with a positive amount adds 500 gold, saves it and refreshes the
        // displayed values.
        if (args.Amount > 0)
        {
            args.Amount--;
            GameObject.Find("GameData").GetComponent<DataControl>().Gold += 500;
            GameObject.Find("GameData").GetComponent<DataControl>().Save();
            GameObject.Find("Scripts").GetComponent<RefreshValues>().RefreshAllText();
        }

    }
}
