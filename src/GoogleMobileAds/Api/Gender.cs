namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender type used for setting gender information on an AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, which is the value of a Gender field that was never set.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
