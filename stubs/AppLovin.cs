// Stand-in for the AppLovin SDK: no network; the interstitial shows whenever asked, printing a
// line.
using System;

public static class AppLovin
{
    public static void PreloadInterstitial()
    {
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine("AppLovin interstitial");
    }
}
