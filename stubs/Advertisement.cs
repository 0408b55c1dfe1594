// Stand-in for Unity Ads (UnityEngine.Advertisements), served by AdNetwork.UnityAds.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static string gameId;

        public static void Initialize(string gameId)
        {
            Advertisement.gameId = gameId;
        }

        /// <summary>
        /// Ready at once after Initialize; real Unity Ads loads asynchronously.
        /// </summary>
        public static bool IsReady()
        {
            return gameId != null && AdNetwork.UnityAds.HasAds;
        }

        public static void Show()
        {
            if (IsReady()) AdNetwork.UnityAds.Show("video");
        }
    }
}
