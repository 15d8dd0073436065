// Stand-in for the AdMob plugin (admob): no network; banners and the interstitial print a line
// when they show, change or go.
using System;
using System.Collections.Generic;

namespace admob
{
    public enum AdSize
    {
        Banner,
        MediumRectangle
    }

    public enum AdPosition
    {
        TOP_CENTER,
        TOP_RIGHT,
        BOTTOM_RIGHT
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        readonly Dictionary<string, (AdSize, AdPosition, int)> banners = new Dictionary<string, (AdSize, AdPosition, int)>();
        bool interstitialLoaded;

        public static Admob Instance()
        {
            return instance;
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
        }

        // Prints only when the banner appears or changes.
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            if (banners.TryGetValue(instanceName, out var shown) && shown == (size, position, marginY))
            {
                return;
            }
            banners[instanceName] = (size, position, marginY);
            Console.WriteLine($"AdMob banner {size} at {position} ({instanceName})");
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName))
            {
                Console.WriteLine($"AdMob banner removed ({instanceName})");
            }
        }

        public void loadInterstitial()
        {
            // Ready at once here, while a real load finishes later over the network.
            interstitialLoaded = true;
        }

        public bool isInterstitialReady()
        {
            return interstitialLoaded;
        }

        public void showInterstitial()
        {
            if (interstitialLoaded)
            {
                interstitialLoaded = false;
                Console.WriteLine("AdMob interstitial");
            }
        }
    }
}
