namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IInAppPurchaseResult defines the general attributes and methods of an in-app
    /// purchase that the publisher can complete.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID of the purchased item.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finished the purchased item, and allows it to be consumed.
        /// </summary>
        void FinishPurchase();
    }
}
