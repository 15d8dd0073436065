// Stand-in for the StartApp SDK (StartApp): no network; the splash and the ad show whenever
// asked, each printing a line.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init()
        {
        }

        public static void loadAd()
        {
        }

        public static void showAd()
        {
            Console.WriteLine("StartApp interstitial");
        }

        public static void showSplash()
        {
            Console.WriteLine("StartApp splash");
        }
    }
}
