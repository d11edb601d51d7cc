/*
 * Plays the main menu through the host: each test starts at a freshly reset menu, types commands
 * such as "wait" and "click", and checks both the printed text and live engine state. It covers
 * when Play is accepted, the rate button against the exit dialog flag, the ad manager's show and
 * hide calls, the music object across a scene load, and that every build index loads.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PlayIsRefusedUntilTheButtonsHaveLandedThenLoadsScene1()
    {
        // At 2 seconds the host refuses the click and nothing loads, which the next line checks
        // against the whole log rather than this call's output.
        Assert.Contains("Play is not enabled and interactable", Do("wait 2", "click Play"));
        Assert.DoesNotContain("scene 1", Printed);
        // One more second, 3 in all, lets the same click through, and the load prints "scene 1".
        Assert.Contains("scene 1", Do("wait 1", "click Play"));
        Assert.NotNull(GameObject.Find("Scene0"));
    }

    [Fact]
    public void RateOpensTheStorePageUnlessTheExitDialogIsUp()
    {
        Assert.Contains("open market://details?id=com.example.roadworks", Do("wait 3", "click RateBtn"));
        // The exit dialog flag is shared state on GameManager.Instance, so the finally block
        // clears it even when an assert fails.
        GameManager.Instance.b_ExitDialogEnable = true;
        try
        {
            Assert.DoesNotContain("open", Do("click RateBtn"));
            // With the flag up the click opened nothing, and exactly one recorded URL (the store
            // page from the first click) means LoadMoreFun also opens nothing here.
            TsAdsManager.LoadMoreFun();
            Assert.Single(Application.openedURLs);
        }
        finally
        {
            GameManager.Instance.b_ExitDialogEnable = false;
        }
    }

    [Fact]
    public void TheAdsManagerShowsAndHidesTheAds()
    {
        Assert.Equal(AdPosition.Top, TsAdsManager.banner.position);
        Assert.True(TsAdsManager.banner.visible);
        Assert.Contains("banner banner-placeholder shown at Top", Printed);
        Assert.True(TsAdsManager.banner.request.tagForChildDirectedTreatment);
        TsAdsManager.HideAdmob();
        Assert.False(TsAdsManager.banner.visible);
        TsAdsManager.VisibleAdmob();
        Assert.True(TsAdsManager.banner.visible);

        TsAdsManager.ShowUnityAd();
        Assert.Contains("unity ad unity-placeholder shown", Printed);
        // Before Advertisement.Initialize the call only prints the unity ad line and leaves the
        // interstitial unshown; after it, the same call shows the interstitial.
        Assert.False(TsAdsManager.interstitial.shown);
        UnityEngine.Advertisements.Advertisement.Initialize("");
        TsAdsManager.ShowUnityAd();
        Assert.True(TsAdsManager.interstitial.shown);
        Assert.Contains("interstitial interstitial-placeholder shown", Printed);

        TsAdsManager.ShowChartboost();
        Assert.Contains("chartboost interstitial Default shown", Printed);
        TsAdsManager.LoadMoreFun();
        Assert.Contains("open market://search?q=pub:JalvaNex", Printed);
    }

    [Fact]
    public void TheMusicSurvivesALoadAndItsCopyDestroysItself()
    {
        GameObject music = GameObject.Find("Music");
        Do("wait 3", "click Play");
        // Loading scene 1 briefly leaves a second Music object; 0.1 s later only the original
        // remains and is still playing.
        Assert.Equal(2, Engine.FindAll("Music").Length);
        Do("wait 0.1");
        Assert.Same(music, Assert.Single(Engine.FindAll("Music")));
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void EveryBuildIndexLoadsAndRunsTwoSeconds()
    {
        for (int i = 1; i <= 11; i++)
        {
            // The newline after the number keeps "scene 1" from matching the output of "scene 10"
            // or "scene 11".
            Assert.StartsWith("scene " + i + System.Environment.NewLine, Open(i));
            Do("wait 2");
        }
    }
}
