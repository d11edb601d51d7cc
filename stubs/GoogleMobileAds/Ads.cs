// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): banners, interstitials and ad
// requests. No network: a load succeeds at once; showing or hiding prints a line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        public readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }
    }

    public class AdRequest
    {
        public bool tagForChildDirectedTreatment { get; private set; }

        public class Builder
        {
            readonly AdRequest request = new AdRequest();

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                request.tagForChildDirectedTreatment = tagForChildDirectedTreatment;
                return this;
            }

            /// <summary>
            /// Returns the one shared request on each call, where the SDK's Build makes a new one.
            /// </summary>
            public AdRequest Build()
            {
                return request;
            }
        }
    }

    public class BannerView
    {
        public readonly string adUnitId;
        public readonly AdSize adSize;
        public readonly AdPosition position;
        public AdRequest request { get; private set; }
        public bool visible { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        /// <summary>
        /// Only keeps the request, with no fetch and no load events; the SDK loads over the network
        /// and shows a banner once it has loaded.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            this.request = request;
        }

        public void Show()
        {
            visible = true;
            Console.WriteLine("banner " + adUnitId + " shown at " + position);
        }

        public void Hide()
        {
            visible = false;
            Console.WriteLine("banner " + adUnitId + " hidden");
        }
    }

    public class InterstitialAd
    {
        public readonly string adUnitId;
        public AdRequest request { get; private set; }
        public bool shown { get; private set; }

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            this.request = request;
        }

        /// <summary>A loaded ad shows once.</summary>
        public void Show()
        {
            if (request == null || shown)
            {
                Console.WriteLine("interstitial " + adUnitId + " not loaded");
                return;
            }
            shown = true;
            Console.WriteLine("interstitial " + adUnitId + " shown");
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
