namespace GoogleMobileAds.Api
{
  using System;


  /// <summary>
  /// DFP Ad Type
  ///
  /// Value | Description
  /// ------------- |-------------
  /// CustomTemplate | Represents Dfp CustomNativeTemplateAd
  /// </summary>
  public enum NativeAdType
  {
    /// <summary>
    /// The only member, value 0, which is also the default.
    /// </summary>
    CustomTemplate,
  }
}
