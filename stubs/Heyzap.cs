// Stand-in for the Heyzap ad SDK, with no network: an ad is available once fetched.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int flags) { }
    }

    public static class HZInterstitialAd
    {
        static bool fetched;
        public static void Fetch() => fetched = true;
        public static void Show() { if (fetched) Console.WriteLine("ad: interstitial"); }
    }

    public static class HZIncentivizedAd
    {
        static bool fetched;
        public static void Fetch() => fetched = true;
        public static bool IsAvailable() => fetched;
        public static void Show() { if (fetched) Console.WriteLine("ad: incentivized"); }
    }
}
