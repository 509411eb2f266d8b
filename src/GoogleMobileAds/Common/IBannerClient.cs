using GoogleMobileAds.Api;

using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform banner contract. CreateBannerView makes the view that the other calls act on.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// Raised when a request fills the banner.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Opening, closing and leaving the application follow a tap on the ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates a fixed-size banner ad at the specified position on the screen.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Load an ad on the banner view.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the ad on screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the ad from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the ad view.
        /// </summary>
        void DestroyBannerView();
    }
}
