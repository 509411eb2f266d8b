namespace GoogleMobileAds.Api
{
    /// <summary>
    /// NativeAdType specifies which kind of native ad a particular NativeExpressAdView is
    /// attempting to load.
    /// </summary>
    public enum NativeAdType
    {
        // A custom-formatted native ad.
        CustomTemplate
    }
}
