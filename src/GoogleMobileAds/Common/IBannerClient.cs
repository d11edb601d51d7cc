using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is the platform-side contract that a banner client implements.
    /// </summary>
    interface IBannerClient
    {
        /// <summary>
        /// This event is called when an ad is loaded in the banner view.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// This event is called when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This event is sent when the user clicks on a banner ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// This event is sent when the user exits the app after clicking on a banner ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// This event is sent when the user click on a banner ad that launches a new application
        /// (such as the Google Play Store), backgrounding the current app.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Must be called before LoadAd, ShowBannerView or HideBannerView, which act on the created
        /// view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// The result arrives through OnAdLoaded or OnAdFailedToLoad.
        /// </summary>
        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        /// <summary>
        /// After this call, CreateBannerView must run again before any further loads.
        /// </summary>
        void DestroyBannerView();
    }
}
