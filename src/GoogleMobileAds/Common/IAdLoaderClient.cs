/*
 * Declares what a platform ad loader client must provide: callers subscribe to the failure and
 * custom-template events, then call LoadAd with a request.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// An iOS-only event equivalent to
        /// UIAdLoaderDelegate.nativeExpressAdViewDidReceiveAd(_:forUIAdLoader:).
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
