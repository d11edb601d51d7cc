using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

#if UNITY_ANDROID || UNITY_IPHONE
using AOT;
#endif

namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;
    }
}
