// Stand-in for Chartboost's Unity SDK (ChartboostSDK), served by AdNetwork.Chartboost. As the SDK
// set up in the editor does, it caches one interstitial at start.
namespace ChartboostSDK
{
    public enum CBLocation { Default }

    public static class Chartboost
    {
        internal static bool cached = true;

        public static bool hasInterstitial(CBLocation location)
        {
            return cached;
        }

        public static void cacheInterstitial(CBLocation location)
        {
            cached = cached || AdNetwork.Chartboost.HasAds;
        }

        public static void showInterstitial(CBLocation location)
        {
            if (!cached) return;
            cached = false;
            AdNetwork.Chartboost.Show("interstitial");
        }

        public static void showRewardedVideo(CBLocation location)
        {
            if (AdNetwork.Chartboost.HasAds) AdNetwork.Chartboost.Show("rewarded video");
        }
    }
}
