/*
 * Sets up ads once per process and exposes static calls to show them. The first TsAdsManager to
 * run Start copies its inspector values into static fields. It then creates and loads an AdMob
 * banner and interstitial, starts Unity Ads and caches a Chartboost interstitial. The static Show,
 * Hide and store-link methods rely on those fields, so calling them before that Start has run
 * finds null objects. Later instances skip setup because FirstTimeFlag is static.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// LoadMoreFun compares the text name of the chosen value to pick which publisher search page to
/// open.
/// </summary>
public enum AccountName
{
    JalvaNex,
    GarleTec,
    BrameFen,
    TalriZa,
    BrataLio,
    SelvaLin,
    RenbeBex
}

/// <summary>
/// Only the name "Top" places the banner at the top. Every other value places it at the bottom.
/// </summary>
public enum AMPosition
{
    Top,
    Bottom
}

public class TsAdsManager : MonoBehaviour
{
    [Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;
    [Space(8)]
    public string PSInterstitialID = string.Empty;
    [Space(8)]
    public string PSUnityID = string.Empty;
    [Space(20)]
    public string GooglePackage = string.Empty;

    [Header("Apple Ad Id's")]
    [Space(8)]
    public string APBannerID = string.Empty;
    [Space(8)]
    public string APInterstitialID = string.Empty;
    [Space(8)]
    public string APUnityID = string.Empty;
    [Space(8)]
    public string AppleURL = string.Empty;

    [Space(20)]
    public AMPosition BannerPosition;

    [Space(20)]
    public AccountName GameAccount;

    public bool IOSBannerTest = false;

    /// <summary>
    /// These fields are static so that the static methods can reach values that first come from an
    /// instance's inspector fields. Start is the only place that sets them.
    /// </summary>
    private static string AMInterstitialLoc;
    private static string AMBannerLoc = null;
    private static string AndroidUnityIDLoc;
    private static string IOSUnityIDLoc;
    private static string AppleUrlLoc;
    private static string BannerPosLoc;
    private static string GooglePackageLoc;
    private static string AccountNameLoc;

    private static bool BannerTestLoc;

    /// <summary>
    /// Once set, it stays true for the rest of the process, so ads are created only by the first
    /// Start.
    /// </summary>
    public static bool FirstTimeFlag;

    public static BannerView banner;
    public static InterstitialAd interstitial;

    private void Start()
    {
        if (!FirstTimeFlag)
        {
            FirstTimeFlag = true;
            BannerPosLoc = BannerPosition.ToString();
            AccountNameLoc = GameAccount.ToString();
            AMBannerLoc = PSBannerID;
            AMInterstitialLoc = PSInterstitialID;
            AndroidUnityIDLoc = PSUnityID;
            GooglePackageLoc = GooglePackage;

            InitializeAdmobBanner();
            InitializeAdmobInterstitial();
            InitializeUnityAds();
            InitializeChartboost();
        }
    }

    /// <summary>
    /// Reads BannerPosLoc, so it needs Start's copy step first. For example, BannerPosition set to
    /// Bottom gives the text "Bottom", which fails the "Top" check and creates a bottom smart
    /// banner.
    /// </summary>
    private static void InitializeAdmobBanner()
    {
        if(BannerPosLoc.Equals("Top"))
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
        }
        else
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
        }
        banner.LoadAd(createAdRequest());
        banner.Show();
    }

    /// <summary>
    /// Each call replaces the static interstitial with a new object and starts loading it.
    /// </summary>
    public static void InitializeAdmobInterstitial()
    {
        interstitial = new InterstitialAd(AMInterstitialLoc);
        interstitial.LoadAd(createAdRequest());
    }

    /// <summary>
    /// Shows whatever interstitial is current, with no check that it has finished loading.
    /// </summary>
    public static void ShowAdmobInterstitial()
    {
        interstitial.Show();
    }

    /// <summary>
    /// Every AdMob request made here is tagged for child-directed treatment.
    /// </summary>
    private static AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .TagForChildDirectedTreatment(true)
                .Build();
    }

    public static void VisibleAdmob()
    {
        banner.Show();
    }

    public static void HideAdmob()
    {
        banner.Hide();
    }

    /// <summary>
    /// Only the Android Unity id is used, and initialization happens only on platforms that report
    /// Unity Ads support.
    /// </summary>
    public void InitializeUnityAds()
    {
        string unityAppID=null;
        unityAppID = AndroidUnityIDLoc;

        if (UnityEngine.Advertisements.Advertisement.isSupported)
        {
            UnityEngine.Advertisements.Advertisement.Initialize(unityAppID);
        }
    }

    /// <summary>
    /// If no Unity ad is ready, the AdMob interstitial is shown instead.
    /// </summary>
    public static void ShowUnityAd()
    {
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
        }
        else
        {
            ShowAdmobInterstitial();
        }
    }

    /// <summary>
    /// Caches an interstitial at the default location, which is the same location ShowChartboost
    /// shows.
    /// </summary>
    private void InitializeChartboost()
    {
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }

    public static void ShowChartboost()
    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }

    public static void RateUs()
    {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            // Load Page
            Application.OpenURL("market://details?id=" + GooglePackageLoc);
        }
    }

    /// <summary>
    /// Matching is a case-sensitive string compare against the enum names copied in Start. A name
    /// with no match opens nothing.
    /// </summary>
    public static void LoadMoreFun()
    {
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            if(AccountNameLoc.Equals("JalvaNex"))
            {
                Application.OpenURL("market://search?q=pub:JalvaNex");
            }
            else if (AccountNameLoc.Equals("GarleTec"))
            {
                Application.OpenURL("market://search?q=pub:GarleTec");
            }
            else if (AccountNameLoc.Equals("BrameFen"))
            {
                Application.OpenURL("market://search?q=pub:BrameFen");
            }
            else if (AccountNameLoc.Equals("TalriZa"))
            {
                Application.OpenURL("market://search?q=pub:TalriZa");
            }
            else if (AccountNameLoc.Equals("BrataLio"))
            {
                Application.OpenURL("market://search?q=pub:Top 3D Gamers");
            }
            else if (AccountNameLoc.Equals("SelvaLin"))
            {
                Application.OpenURL("market://search?q=pub:SelvaLin");
            }
            else if (AccountNameLoc.Equals("RenbeBex"))
            {
                Application.OpenURL("market://search?q=pub:RenbeBex");
            }
        }
    }
}
