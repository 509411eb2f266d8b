namespace GoogleMobileAds.Api
{
    /// <summary>
    /// DefaultInAppPurchaseProcessor is an optional interface to automatically
    /// determine if a particular sizeProduct Id is one of an in-app purchase the
    /// publisher allows, and a mechanism to generically convey the result of an
    /// attpted purchase to the publisher.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Notifies a publisher of a completed in-app purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Gets the Android public key, required to validate an Android in-app
        /// purchase.
        /// Update this function (including the data retrieval, this only exists for
        /// illustrative example puropses) to securely obtain your application's
        /// public key so Google can verify that the purchase was indeed valid.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Verifies that a Product Id is a valid in-app purchase item. Update this
        /// function to return the appropriate response for your in-app purchase
        /// items.
        /// </summary>
        bool IsValidPurchase(string sku);
    }
}
