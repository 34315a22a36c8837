namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Convenience class for working with the result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID for the result. For example, "android.test.purchased".
        /// </summary>
        /// <value>The product ID.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase. Only used by Google Play to mark purchase as consumed.
        /// </summary>
        void FinishPurchase();
    }
}
