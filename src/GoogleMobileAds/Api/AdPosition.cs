namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes positions of a banner or interstitial ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values follow declaration order from Top = 0, so reordering changes them.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center
    }
}
