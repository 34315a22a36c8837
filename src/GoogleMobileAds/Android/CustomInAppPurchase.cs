/*
 * Wraps an Android Java purchase object so that the ads API's in-app purchase interface reads the
 * product id and records a resolution through calls to Java methods.
 */
namespace GoogleMobileAds.Android {
    internal class CustomInAppPurchase : GoogleMobileAds.Api.ICustomInAppPurchase {
        private UnityEngine.AndroidJavaObject purchase;

        public CustomInAppPurchase(UnityEngine.AndroidJavaObject purchase) {
            this.purchase = purchase;
        }

        public string ProductId {
            get {
                return this.purchase.Call<string>("getProductId", new object[0]);
            }
        }

        public void RecordResolution(GoogleMobileAds.Api.PurchaseResolutionType resolution) {
            // The enum is cast to int, so Java receives its numeric value.
            this.purchase.Call("recordResolution", new object[] {(int)resolution});
        }
    }
}
