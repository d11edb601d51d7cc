namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This serves the default purchase flow. Returning false from IsValidPurchase defers the
    /// purchase and does not reject it.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes an in-app purchase.
        /// </summary>
        /// <param name="result">The completed purchase to be verified.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// A purchase can be deferred, for multiple reasons such as a required purchase
        /// passed through a PIN to a child. If the purchase is not valid yet and should be
        /// deferred, this method should return false.
        /// </summary>
        /// <param name="sku">The id of the purchase to check validity for.</param>
        /// <returns>True if the purchase represented by the productID is currently valid.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The public key to use for verifying purchases on Android.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey
        {
            // Read-only: the implementer supplies the key used to verify Android purchases.
            get;
        }
    }
}
