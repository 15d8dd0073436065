using System;
using System.IO;
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the player does, through the scenes example/ registers and its commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter standardOutput = Console.Out;
    readonly StringWriter printed = new StringWriter();

    protected GameTest()
    {
        Scenes.Register();
        Console.SetOut(printed);
        Console.SetError(TextWriter.Null);
        Engine.quit = false;
        Time.timeScale = 1;
        CarSelected.carSelected = "Car1";
        PlayerPrefs.SetInt("LevelNumber", 0);
    }

    public void Dispose()
    {
        Console.SetOut(standardOutput);
    }

    // What the stand-ins printed since the last call.
    protected string Printed()
    {
        string text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Run(command);
        }
    }

    // An object of the loaded scene, active or not.
    protected static GameObject Obj(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    protected static bool Active(string name)
    {
        return Obj(name).activeSelf;
    }

    // Shows every interstitial that is ready, so that none is, and keeps that out of Printed.
    protected void NoAdsReady()
    {
        string before = printed.ToString();
        Advertisement.Show();
        HZInterstitialAd.Show();
        Admob.Instance().showInterstitial();
        printed.GetStringBuilder().Clear().Append(before);
    }

    // From the menu into Scene1: mode FreeRoam or MissionMode, level 1 to 20, DayTime or NightTime.
    // Returns what Scene1 printed as it opened.
    protected string Play(string mode, int level, string time)
    {
        Engine.Load("MainMenu");
        Do("click MainMenu." + mode, "click MainMenu.LVL" + level);
        Printed();
        Do("click MainMenu." + time);
        Assert.Equal("Scene1", Engine.sceneName);
        return Printed();
    }

    // Readies the named networks' interstitials and no others.
    protected void Ready(bool unity, bool heyzap, bool admob)
    {
        NoAdsReady();
        if (unity)
        {
            Advertisement.Initialize("test");
        }
        if (heyzap)
        {
            HZInterstitialAd.Fetch();
        }
        if (admob)
        {
            Admob.Instance().loadInterstitial();
        }
    }

    protected static string Text(string name)
    {
        return Obj(name).GetComponent<UnityEngine.UI.Text>().text;
    }
}
