namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender values
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset Gender means Unknown.
        /// </summary>
        Unknown, Male, Female
    }
}
