namespace GoogleMobileAds.Api
{
    /// <summary>
    /// CustomInAppPurchaseProcessor is an interface to notify
    /// the publisher's mediation adapter of a pending in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Notifies the publisher's custom mediation adapter of a new in-app purchase
        /// request.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
