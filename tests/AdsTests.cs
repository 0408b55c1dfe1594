/*
 * Tests the Ads component against the AdNetwork networks. Each test resets which networks have ads
 * and the Ads statics, then rebuilds level 0, and level 1 when asked. It then checks the banner,
 * interstitials, rewarded videos and rotation through the ads each network recorded in Shown. The
 * tests run one at a time because every check reads shared static state such as AdNetwork, Ads and
 * PlayerPrefs.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests
{
    // Starts the program's level 0, and level 1 after it, with the networks that have ads.
    static Ads StartAds(int level, bool adMob, bool chartboost, bool unityAds)
    {
        // Resets each network's ads, its Shown list and the SDK states, so that a test sees only
        // its own ads.
        AdNetwork.Reset(adMob, chartboost, unityAds);
        // Ads keeps these in static fields, so without this reset they would carry values from an
        // earlier test into this one.
        Ads.bFirst = true;
        Ads.showAdsCount = 0;
        Program.Menu();
        // Level 1 is built after level 0 has started, in the same order as Main.
        if (level == 1) Program.Round(0);
        return Ads.ads;
    }

    static string TextOf(Component screen)
    {
        return screen.GetComponent<Text>().text;
    }

    [Fact]
    public void StartShowsBannerLoadsAdsAndHidesLoadingOnce()
    {
        Ads ads = StartAds(0, true, true, true);
        Assert.Equal(Ads.BANNERID, Ads._bannerView.adUnitId);
        Assert.Same(AdSize.Banner, Ads._bannerView.adSize);
        Assert.Equal(AdPosition.BottomRight, Ads._bannerView.position);
        Assert.True(Ads._bannerView.showing);
        Assert.True(ads.CheckInterstitialLoaded());
        Assert.True(ads.rewardBasedVideo.IsLoaded());
        GameObject loading = Loading.loadScript.gameObject;
        Assert.False(loading.activeSelf);

        loading.SetActive(true);
        // Loading another interstitial is expected to leave the reopened screen up, so hiding
        // happens only once.
        ads.loadAdMobInterstitial();
        Assert.True(loading.activeSelf);

        ads.hideAdmob();
        Assert.False(Ads._bannerView.showing);
        ads.displayAdmob();
        Assert.True(Ads._bannerView.showing);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void ClosedRewardVideoGivesCoinsAndRefreshesTheLevelsScreen(int level)
    {
        Ads ads = StartAds(level, true, true, true);
        // The coins are set before the video so that the refreshed screen text can be checked as
        // 5000.
        PlayerPrefs.SetInt("coins", 5000);
        Assert.True(ads.ShowAdMobRewardVideo());
        Assert.Equal(new[] { "rewarded video" }, AdNetwork.AdMob.Shown);
        Assert.True(ShowMessage.msg.gameObject.activeSelf);
        Assert.Equal("Get 5000 Coins!", TextOf(ShowMessage.msg));
        // On level 1, storeScript still points at level 0's store, whose text is expected to stay
        // null, so only the live level's screen is refreshed.
        Assert.Equal(level == 0 ? "5000" : null, TextOf(StoreFps1.storeScript));
        Assert.Equal("5000", TextOf(level == 0 ? StoreFps1.storeScript : (Component)PlayUI.playUIScript));
        Assert.True(ads.rewardBasedVideo.IsLoaded());
    }

    [Fact]
    public void InterstitialShowsAdMobElseChartboost()
    {
        Ads ads = StartAds(0, true, true, true);
        ads.showAdMobInterstitial();
        // Two AdMob interstitials in a row are expected, so a spent interstitial must be reloaded
        // after it closes.
        Assert.True(ads.showAdMobInterstitialOnly());
        Assert.Equal(new[] { "interstitial", "interstitial" }, AdNetwork.AdMob.Shown);

        ads = StartAds(0, false, true, true);
        Assert.True(Loading.loadScript.gameObject.activeSelf);
        Assert.False(Ads._bannerView.showing);
        Assert.False(ads.showAdMobInterstitialOnly());
        ads.showAdMobInterstitial();
        Assert.Equal(0, Ads.rV);
        ads.showAdMobInterstitial();
        // Two Chartboost interstitials mean another was cached after the first, because a shown
        // one is spent.
        Assert.Equal(new[] { "interstitial", "interstitial" }, AdNetwork.Chartboost.Shown);
        Assert.Empty(AdNetwork.AdMob.Shown);
    }

    [Fact]
    public void RewardVideoAnswersFalseAndIsRequestedWhenNoneIsLoaded()
    {
        Ads ads = StartAds(0, false, true, true);
        Assert.False(ads.ShowAdMobRewardVideo());
        AdNetwork.AdMob.HasAds = true;
        // AdMob only gets ads after the first failed call. This second call still fails because
        // nothing was loaded yet, but it is expected to request a video, so the third call
        // succeeds.
        Assert.False(ads.ShowAdMobRewardVideo());
        Assert.True(ads.ShowAdMobRewardVideo());
    }

    [Fact]
    public void ChartboostFallsBackToAdMobWhenItHasNone()
    {
        Ads ads = StartAds(0, true, false, true);
        Assert.False(ads.showChartboostOnly());
        ads.showChartboost();
        // With Chartboost empty, showChartboost is expected to fall back to an AdMob interstitial
        // and set rV to 1.
        Assert.Equal(1, Ads.rV);
        Assert.Equal(new[] { "interstitial" }, AdNetwork.AdMob.Shown);

        ads = StartAds(0, true, true, true);
        Assert.True(ads.showChartboostOnly());
        ads.showChartboost();
        ads.showChartboostTest();
        // Three Chartboost ads are expected: one each from showChartboostOnly, showChartboost and
        // showChartboostTest.
        Assert.Equal(3, AdNetwork.Chartboost.Shown.Count);
        Assert.Empty(AdNetwork.AdMob.Shown);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RotationShowsOneAdACallAndFallsBackWhenUnityAdsHasNone(bool unityAds)
    {
        Ads ads = StartAds(0, true, true, unityAds);
        // The fixed seed makes the random network picks repeat the same way on every run.
        Random.InitState(7);
        for (int i = 0; i < 30; i++) ads.showAllAds();
        Assert.Equal(30, Ads.showAdsCount);
        Assert.NotEmpty(AdNetwork.AdMob.Shown);
        Assert.NotEmpty(AdNetwork.Chartboost.Shown);
        Assert.Equal(unityAds, AdNetwork.UnityAds.Shown.Count > 0);
        // Exactly one ad per call is expected: 30 calls give 30 ads across all networks, whether
        // or not Unity Ads had any.
        Assert.Equal(30, AdNetwork.AdMob.Shown.Count + AdNetwork.Chartboost.Shown.Count + AdNetwork.UnityAds.Shown.Count);
    }

    [Fact]
    public void FirstIndexIsAdMobAndIndexPicksTheNetwork()
    {
        Ads ads = StartAds(0, true, true, true);
        // Index 0 is expected to pick Chartboost, and indexes 1 and 2 AdMob, with one interstitial
        // each.
        Assert.Equal(1, ads.getShowAdsIndex());
        ads.ShowAllAdsByIndex(0);
        Assert.Single(AdNetwork.Chartboost.Shown);
        ads.ShowAllAdsByIndex(1);
        ads.ShowAllAdsByIndex(2);
        Assert.Equal(2, AdNetwork.AdMob.Shown.Count);
    }
}
