namespace GoogleMobileAds.Api
{
    /// <summary>
    /// PurchaseResolutionType defines whether a purchase request was
    /// Successful on the mediation/publisher side. See: RecordResolution(PurchaseResolutionType resolution).
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Purchase completed.
        /// </summary>
        Success = 1,

        /// <summary>
        /// Purchase failed.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// Purchase cancelled.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// Purchase product invalid.
        /// </summary>
        InvalidProduct = 3
    }
}
