namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Defines the Custom Ad Format ad type. Mediation is not supported for this ad format.
        /// </summary>
        CustomTemplate,
    }
}
