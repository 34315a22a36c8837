namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A convenience class for the result of an in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for the result. For example, "android.test.purchased".
        /// </summary>
        /// <value>The product ID.</value>
        string ProductId { get; }

        /// <summary>
        /// Records whether the purchase was successfully processed and finished by the app.
        /// Must be called always. In case of error, indicate error by using
        /// <see cref="PurchaseResolutionType.Failure"/>.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
