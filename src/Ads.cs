/*
 * Runs the game's ads from one MonoBehaviour that stores itself in the static `ads` field on
 * Start, puts up a bottom-right AdMob banner, and begins loading an AdMob interstitial and
 * rewarded video. Other scripts then ask it to show ads. showAllAds picks at random among
 * Chartboost, the AdMob interstitial and Unity Ads, and falls back to another network when the
 * chosen one has nothing ready. Whenever the interstitial isn't loaded or is closed,
 * loadAdMobInterstitialM2 replaces it with a fresh one and requests it again. The static rV keeps
 * the last network index, and the fallbacks overwrite it.
 */
using UnityEngine;
using ChartboostSDK;
public class Ads : MonoBehaviour
{
    public const string BANNERID = AdsIds.admobBannerId;
    public const string INTERSID = AdsIds.admobFullId;

    /// <summary>
    /// Assigned in Start, so it stays null until this component has started.
    /// </summary>
    public static Ads ads;
    public static bool HasPlayedGame = false;
    public static bool LoadingAdsShowed = false;
    public GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
    public static GoogleMobileAds.Api.BannerView _bannerView;
    /// <summary>
    /// Static and replaced on each reload, so every method works on whichever instance
    /// loadAdMobInterstitialM2 created last.
    /// </summary>
    private static GoogleMobileAds.Api.InterstitialAd interstitial;
    public static int showAdsCount = 0;

    /// <summary>
    /// Static, so the loading screen is hidden on the first interstitial load only, not once per
    /// scene.
    /// </summary>
    public static bool bFirst = true;
    /// <summary>
    /// Holds 0 for Chartboost, 1 for the AdMob interstitial and 2 for Unity Ads, and -1 before any
    /// choice.
    /// </summary>
    public static int rV = -1;

    static int show3Ads = -1;
    
    // Use this for initialization
    void Start()
    {
        
        ads = this;
        showAdmob();
       
        loadAdMobInterstitial();
        loadAdMobRewardVideo();
    }


    // Update is called once per frame
    void Update()
    {
    }
    
    public void loadAdMobRewardVideo()
    {
        rewardBasedVideo = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;
        // The closed handler hangs on the shared Instance, so it fires for every rewarded video
        // shown from this object.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
    }
    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        // Scene index 0 refreshes the store screen and any other scene refreshes the play UI, with
        // the same message in both cases.
        if (Application.loadedLevel==0)
        {
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            StoreFps1.storeScript.updateStoreFps1();
        }
        else
        {
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            PlayUI.playUIScript.updatePlayData();
        }
        // Asks for the next video at once, so a later ShowAdMobRewardVideo can find one loaded.
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
    }
    public bool ShowAdMobRewardVideo()
    {
        // When nothing is ready it starts a load and returns false, and the caller can try again
        // later.
        if (rewardBasedVideo.IsLoaded())
        {
            Debug.Log("ShowAdMobRewardVideoShowAdMobRewardVideoShowAdMobRewardVideo");
            rewardBasedVideo.Show();
            return true;
        }
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
        return false;
    }
    public void showAdmob()
    {
        try
        {
             // Any exception from creating or loading the banner is swallowed, which leaves
             // _bannerView as it was.
             _bannerView= new GoogleMobileAds.Api.BannerView(BANNERID, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.BottomRight);
            GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
            _bannerView.LoadAd(request);



        }
        catch (System.Exception)
        {

        }
    }
    public void loadAdMobInterstitial()
    {
        interstitial = new GoogleMobileAds.Api.InterstitialAd(AdsIds.admobFullId);
        // Only this first interstitial has the loaded handler, so HandleInterstitialLoaded2 can
        // fire at most for it.
        interstitial.OnAdLoaded += HandleInterstitialLoaded2;
        interstitial.OnAdClosed += AdClosed;
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder()
              .Build();
        interstitial.LoadAd(request);

    }
    public void loadAdMobInterstitialM2()
    {
        // Destroys the old ad before making a new one, which gets only the closed handler.
        interstitial.Destroy();
        interstitial = new GoogleMobileAds.Api.InterstitialAd(AdsIds.admobFullId);
        interstitial.OnAdClosed += AdClosed;

        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder()
              .Build();
        interstitial.LoadAd(request);
    }
    public bool CheckInterstitialLoaded()
    {
        // Not a pure check, because a false result also starts a replacement load.
        if (!interstitial.IsLoaded())
        {
            loadAdMobInterstitialM2();
            return false;
        }
        else
        {
            return true;
        }
    }
    public void showAdMobInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            // With AdMob not ready, it shows a cached Chartboost ad if there is one, then caches
            // Chartboost again and reloads AdMob whatever happened.
            if (Chartboost.hasInterstitial(CBLocation.Default))
            {
                Chartboost.showInterstitial(CBLocation.Default);
                rV = 0;
            }

            Chartboost.cacheInterstitial(CBLocation.Default);
            loadAdMobInterstitialM2();
        }
    }
    public void HandleInterstitialLoaded2(object sender, System.EventArgs args)
    {
        if (bFirst)
        {
            bFirst = false;
            Loading.loadScript.HideLoadingDelay();
        }
    }
    public void AdClosed(object sender, System.EventArgs args)
    {
        loadAdMobInterstitialM2();
    }
    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        
    }
    public void showAllAds()
    {
        // The upper bound of the integer Random.Range is exclusive, so rV is 0, 1 or 2 and the
        // default branch is not reached.
        rV = Random.Range(0, 3);
        switch (rV)
        {
            case 0:
                showChartboost();
                break;
            case 1:
                showAdMobInterstitial();
                break;
            case 2:
                // If Unity Ads shows nothing, a coin flip picks AdMob or Chartboost.
                if (!UnityAds.unityads.ShowAds())
                {
                    if (Random.Range(0, 2) == 1)
                    {
                        showAdMobInterstitial();
                    }
                    else
                    {
                        showChartboost();
                    }
                }
                break;
            default:
                showAdMobInterstitial();
                break;
        }

        // Counts calls, whether or not an ad actually appeared.
        showAdsCount = showAdsCount + 1;
    }
    public int getShowAdsIndex()
    {

        // Gives 0 or 1, but forces 1 (AdMob) while showAllAds has never run.
        rV = Random.Range(0,2);
        if (showAdsCount == 0)
        {
            rV = 1;
        }
        return rV;
    }
    public void ShowAllAdsByIndex(int index)
    {
        // Index 0 means Chartboost; every other value means the AdMob interstitial.
        switch (index)
        {
            case 0:
                showChartboost();

                break;
            case 1:
                showAdMobInterstitial();

                break;

            default:
                showAdMobInterstitial();
                break;
        }
        
    }
    public void showChartboostTest()
    {
        int rand = Random.Range(0, 2);
        
        if (rand==1)
        {
            Chartboost.showRewardedVideo(CBLocation.Default);

        }
        else
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
       
    }
    public void showChartboost()
    {

        // Makes sure an AdMob interstitial is loading for the fallback below.
        if (!CheckInterstitialLoaded())
        {
            loadAdMobInterstitialM2();
        }

        // With no cached Chartboost ad it records rV = 1 and uses AdMob, and if AdMob isn't ready
        // either, showAdMobInterstitial looks at Chartboost again.
        if (!Chartboost.hasInterstitial(CBLocation.Default))
        {
            rV = 1;
            showAdMobInterstitial();
        }
        else
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        Chartboost.cacheInterstitial(CBLocation.Default);
    }
    /// <summary>
    /// Has no Chartboost fallback, and its result says whether an ad was shown.
    /// </summary>
    public bool showAdMobInterstitialOnly()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            return true;
        }
        else
        {
            loadAdMobInterstitialM2();

            return false;
        }
    }
    public bool showChartboostOnly()
    {

        if (!CheckInterstitialLoaded())
        {
            loadAdMobInterstitialM2();
        }

        // Caches Chartboost again on both paths, so a later call may find an ad ready.
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
           
            Chartboost.cacheInterstitial(CBLocation.Default);
            return true;
            
        }
        else
        {
           
            Chartboost.cacheInterstitial(CBLocation.Default);
            return false;
        }
       
    }
    public void displayAdmob()
    {
        // Needs a _bannerView that showAdmob created.
        _bannerView.Show();
    }
    public void hideAdmob()
    {
        _bannerView.Hide();
    }
}
/// <summary>
/// Holds the identifiers; Ads reads the three AdMob ones.
/// </summary>
public class AdsIds
{
    public const string admobBannerId = "YOUR_ADMOB_BANNER_ID";
    public const string admobFullId = "YOUR_ADMOB_INTERSTITIAL_ID";
    public const string admobRewardId = "YOUR_ADMOB_REWARDED_ID";

    public const string unityId = "YOUR_UNITY_ADS_GAME_ID";

    public const string chartboostAppId = "YOUR_CHARTBOOST_APP_ID";
    public const string chartboostAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";

    public static string game1 = "com.example.gameone";
    public static string game2 = "com.example.gametwo";
}
