namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface to be implemented by non-default IAP handlers that want to receive and process
    /// completed in-app-purchase notifications.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when a completed in-app purchase (IAP) notification is received.
        /// <para>
        /// The application should process the purchase and record the result as the
        /// last step when you are done processing the purchase completed callback.
        /// You should always record the result whether the purchase was resolved
        /// successfully or if there was a failure. In case of error, indicate error by
        /// using <see cref="PurchaseResolutionType.Failure"/>.
        /// </para>
        /// </summary>
        /// <param name="purchase">In-app Purchase info.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
