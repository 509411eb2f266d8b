namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ICustomInAppPurchase defines the properties for a mediation-provided
    /// in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID of the purchased item.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the result of processing an in-app purchase request.
        /// Mediated in-app purchases must be processed by the mediation provider's
        /// ICustomInAppPurchaseProcessor interface.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
