using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Results are reported only through the two events, so handlers should be attached before
    /// LoadAd is called.
    /// </summary>
    interface IAdLoaderClient
    {
        /// <summary>
        /// This event is raised when NativeCustomTemplateAd has received an ad successfully.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// This event is raised when an ad failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Loads the adLoader with default type NativeCustomTemplateAd
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
