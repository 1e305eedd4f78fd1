namespace GoogleMobileAds.Common
{
  using System.Collections.Generic;

  /// <summary>
  /// One native ad. Its assets are addressed by string key, and clicks and impressions are reported
  /// to the ads SDK through it.
  /// </summary>
  public interface ICustomNativeTemplateClient
  {
    // Returns the ID of the template of the native ad.
    string GetTemplateId();

    // Returns the image asset associated with the passed in key as a byte array.
    byte[] GetImageByteArray(string key);

    // Get a list of the available assets in the ad.
    List<string> GetAvailableAssetNames();

    // Returns the text asset associated with the passed in key.
    string GetText(string key);

    // Performs a programmatic click on the asset associated with the given key
    // chosen from GetAvailableAssetNames.
    void PerformClick(string assetName);

    // Records an impression with the Google Mobile Ads SDK.
    void RecordImpression();
  }
}
