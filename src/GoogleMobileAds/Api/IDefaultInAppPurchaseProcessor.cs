namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface to be implemented by wrappers of the default Google Play IAP libraries.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Call back function for the Google Play IAP library.
        /// </summary>
        /// <param name="result">In-app Purchase info.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Called when a SKU is checked against a publisher-supplied list for validity.
        /// Return true if the item is for purchase. For Google Play, this check
        /// occurs before the default IAP library takes payment for the item. Therefore,
        /// implementing this check saves the user from transacting on an invalid product.
        /// </summary>
        /// <returns><c>true</c>, if SKU is valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">SKU.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}
