// Stand-in for the rewarded-video ad service (GoogleMobileAds.Api). No ad is fetched or shown: a
// loaded ad, once shown, gives its reward at once.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class Reward : EventArgs
    {
        public double Amount;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// One for the whole game: every handler of OnAdRewarded gets the same Reward.
    /// </summary>
    public class RewardBasedVideoAd
    {
        bool loaded;

        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// The watched ad gives one reward of Amount 1 and is used up.
        /// </summary>
        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                OnAdRewarded?.Invoke(this, new Reward { Amount = 1 });
            }
        }
    }
}
