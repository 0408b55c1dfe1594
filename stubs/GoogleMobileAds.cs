// Stand-in for AdMob's Unity plug-in (GoogleMobileAds.Api), served by AdNetwork.AdMob. A shown
// interstitial or video closes at once, as a player closing it would.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { BottomRight }

    public class BannerView
    {
        public string adUnitId;
        public AdSize adSize;
        public AdPosition position;
        public bool showing;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            // The load and display happen at once here; the real plug-in loads asynchronously and
            // shows the banner when it arrives.
            showing = AdNetwork.AdMob.HasAds;
        }

        public void Show()
        {
            showing = true;
        }

        public void Hide()
        {
            showing = false;
        }
    }

    // What an interstitial and a rewarded video share: one loaded ad, spent when shown.
    public class FullScreenAd
    {
        public event EventHandler<EventArgs> OnAdClosed;
        protected bool loaded;
        string kind;

        protected FullScreenAd(string kind)
        {
            this.kind = kind;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            AdNetwork.AdMob.Show(kind);
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;

        public InterstitialAd(string adUnitId) : base("interstitial")
        {
        }

        public void LoadAd(AdRequest request)
        {
            // Fills synchronously and raises OnAdLoaded inside LoadAd; in the real plug-in the
            // load completes later.
            loaded = AdNetwork.AdMob.HasAds;
            if (loaded && OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        public static RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        internal RewardBasedVideoAd() : base("rewarded video")
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            // Loads synchronously and raises no loaded event, unlike the real plug-in.
            loaded = AdNetwork.AdMob.HasAds;
        }
    }
}
