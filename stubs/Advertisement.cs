// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network; a video is ready
// after Initialize until it is shown, and showing it prints a line.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId)
        {
            ready = true;
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            if (ready)
            {
                ready = false;
                Console.WriteLine("Unity Ads video");
            }
        }
    }
}
