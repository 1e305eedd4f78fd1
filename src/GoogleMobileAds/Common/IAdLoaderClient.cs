namespace GoogleMobileAds.Common
{
  using System;
  using GoogleMobileAds.Api;

  /// <summary>
  /// Client API for <see cref="AdLoader" />.
  /// Loads DFP ads.  DFP uses mediation, and therefore, can return different kinds of
  /// ads such as DfpBannerView, DfpInterstitial.
  /// These events are raised on the Unity main thread.
  /// </summary>
  public interface IAdLoaderClient
  {
    // Raised when loading an ad fails.
    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    // Raised when an ad completes loading.
    event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

    // Load an ad asynchronously.
    void LoadAd(AdRequest request);
  }
}
