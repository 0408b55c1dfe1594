// Stand-in for the ad networks' servers, one each for AdMob, Chartboost and Unity Ads: a request
// fills at once while HasAds is on; a shown ad is spent, logs one line and is kept in Shown.
using System.Collections.Generic;

public class AdNetwork
{
    public static AdNetwork AdMob = new AdNetwork("AdMob", true);
    public static AdNetwork Chartboost = new AdNetwork("Chartboost", true);
    public static AdNetwork UnityAds = new AdNetwork("Unity Ads", true);

    public bool HasAds;
    public List<string> Shown = new List<string>();
    string name;

    AdNetwork(string name, bool hasAds)
    {
        this.name = name;
        HasAds = hasAds;
    }

    internal void Show(string ad)
    {
        Shown.Add(ad);
        System.Console.WriteLine(name + ": " + ad + " shown");
    }

    // For tests: forgets every shown and loaded ad and sets which networks have ads.
    public static void Reset(bool adMob, bool chartboost, bool unityAds)
    {
        AdMob = new AdNetwork("AdMob", adMob);
        Chartboost = new AdNetwork("Chartboost", chartboost);
        UnityAds = new AdNetwork("Unity Ads", unityAds);
        GoogleMobileAds.Api.RewardBasedVideoAd.Instance = new GoogleMobileAds.Api.RewardBasedVideoAd();
        ChartboostSDK.Chartboost.cached = chartboost;
        UnityEngine.Advertisements.Advertisement.gameId = null;
    }
}
