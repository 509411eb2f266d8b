using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// ICustomNatieTemplateClient defines an interface for mediation libraries to
    /// receive callbacks for the CustomNativeTemplateAd.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template ID for the custom native template. This could be useful
        /// if you want to differentiate between two CustomNativeTemplateAd objects in
        /// the same mediation library.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Gets the image asset for the given key as a byte array of its Texture2D.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a list of all image and string assets available.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the string value for the given key.
        /// </summary>
        string GetText(string key);

        /// <summary>
        /// For click handling, a mediation adapter will use the invocation of this
        /// function by the publishers to trigger the click events. Mediation
        /// libraries should listen for UIControlEventTouchUpInside events on
        /// their native baseview to handle click events appropriately. On iOS,
        /// callers should pass in the asset name as a string coming from custom
        /// native templates.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression on the ad. To detect impressions, most mediation
        /// libraries should override -[UIView didMoveToWindow] and call this
        /// function since it is only triggered once on UIAppearance. Calling this
        /// function more than once will maintain idempotency.
        /// </summary>
        void RecordImpression();
    }
}
