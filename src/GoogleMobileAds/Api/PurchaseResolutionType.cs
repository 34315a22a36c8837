namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Purchase result.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase processing was failed due to error.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// The purchase was successfully processed.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product is not valid.
        /// </summary>
        InvalidProduct,
    }
}
