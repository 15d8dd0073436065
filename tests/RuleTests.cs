/*
 * Checks the rules the job tests rest on by driving the same scenes through the GameTest helpers
 * and asserting on printed ad lines, static once flags, PlayerPrefs and active objects. Ad checks
 * strip banners with Interstitials so each count sees only full-screen ads. Readiness is renewed
 * before each retry, so a missing second ad can only come from a once flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the ad order and once flags, mission progress, the garage's unlocks
/// and the mission countdown.
/// </summary>
public class RuleTests : GameTest
{
    // The interstitials and videos among the printed lines.
    static string[] Interstitials(string printed)
    {
        // The printed text ends in a newline, so the split leaves an empty last entry; it and
        // every banner line are dropped, leaving only interstitial and video lines.
        return printed.Split('\n').Where(line => line.Length > 0 && !line.StartsWith("AdMob banner")).ToArray();
    }

    [Fact]
    public void InterstitialComesFromTheFirstReadyOfUnityHeyzapAdMob()
    {
        Play("FreeRoam", 1, "DayTime");
        // Networks are tried in the order Unity, Heyzap, AdMob: the first ready one shows, and
        // with none ready nothing shows.
        foreach (var (unity, heyzap, admob, shown) in new[] { (true, true, true, "Unity Ads video"),
            (false, true, true, "Heyzap interstitial"), (false, false, true, "AdMob interstitial"), (false, false, false, null) })
        {
            // Raised before each case because a shown ad lowers the static flag.
            BackButton.once = true;
            Ready(unity, heyzap, admob);
            Do("click BackButton.PauseAds");
            Assert.Equal(shown == null ? new string[0] : new[] { shown }, Interstitials(Printed()));
            // While none is ready the flag stays up for the next try.
            Assert.Equal(shown == null, BackButton.once);
        }
    }

    [Fact]
    public void EachHandlerShowsOneInterstitialAScene()
    {
        Play("MissionMode", 1, "DayTime");
        Ready(true, true, true);
        Do("click BackButton.PauseAds");
        // Readiness is renewed so the second try could show an ad; a single line proves the once
        // flag stops it.
        Ready(true, true, true);
        Do("click BackButton.PauseAds");
        Assert.Single(Interstitials(Printed()));

        Ready(true, true, true);
        Do("enter Rover Water");
        Ready(true, true, true);
        Do("enter Rover Water");
        Assert.Single(Interstitials(Printed()));

        // Win runs every frame once the checkpoint is reached.
        LevelCompleteAds.once = false;
        // With the panel's flag lowered, only Win's ad is left to count over the extra frames.
        Ready(true, true, true);
        Do("enter Rover Checkpoint1");
        Ready(true, true, true);
        Do("wait 0.1");
        Assert.Single(Interstitials(Printed()));
    }

    [Fact]
    public void NextMissionSavesProgressOnlyFromTheSavedLevel()
    {
        // Button (0-based) and saved level before, then after.
        foreach (var (button, saved, nextButton, nextSaved) in new[] { (0, 4, 1, 4), (3, 3, 4, 4) })
        {
            // Progress advances only when the played button equals the saved level: button 0 with
            // saved 4 leaves 4, button 3 with saved 3 raises it to 4. Either way the next mission
            // loads one button on.
            PlayerPrefs.SetInt("LevelNumber", saved);
            Play("MissionMode", button + 1, "DayTime");
            Do("click MissionGamePlay.NextMission");
            Assert.Equal(nextButton, MainMenu.lvlButtonNumber);
            Assert.Equal(nextSaved, PlayerPrefs.GetInt("LevelNumber"));
            Assert.True(Active("Checkpoint" + (nextButton + 1)));
        }
    }

    [Fact]
    public void GarageBrowsesWithinItsCarsAndUnlocksEachCarByItsOwnAd()
    {
        Engine.Load("Garage");
        // Browsing stops at both ends: Previous from Car1 stays on Car1, and three Nexts stop at
        // Car3.
        Do("click SelectCar.Previous");
        Assert.True(Active("Car1"));
        Do("click SelectCar.Next", "click SelectCar.Next", "click SelectCar.Next");
        Assert.True(Active("Car3") && !Active("Car2"));

        // With no network ready the ad unlocks nothing and the chosen car stays Car1.
        Ready(false, false, false);
        Do("click SelectCar.AddForCar3Viewed");
        Assert.True(Active("LockedText"));
        Assert.Equal("Car1", CarSelected.carSelected);

        Ready(true, false, false);
        Do("click SelectCar.AddForCar3Viewed");
        Assert.Equal("Car3", CarSelected.carSelected);
        // Heyzap alone being ready is enough to unlock Car2, so the unlock does not need Unity
        // Ads.
        Ready(false, true, false);
        Do("click SelectCar.Previous", "click SelectCar.AddForCar2Viewed");
        Assert.False(Active("LockedText"));
        Assert.True(Obj("SelectButton").GetComponent<Button>().interactable);
        Assert.Equal("Car2", CarSelected.carSelected);
    }

    [Fact]
    public void EachLevelHasItsCheckpointStartAndTimeLimit()
    {
        // Each level's time limit in seconds, at index level minus one.
        float[] limits = { 45, 50, 65, 75, 70, 50, 40, 50, 40, 40, 50, 70, 40, 40, 45, 70, 90, 80, 34, 80 };
        for (int level = 1; level <= 20; level++)
        {
            Play("MissionMode", level, "DayTime");
            var checkpoint = Obj("Checkpoint" + level);
            Assert.True(checkpoint.activeSelf);
            Assert.Equal(checkpoint.transform.position, Obj("HaloPoint").transform.position);
            // Level 1 starts at the origin, every later level on the previous level's checkpoint.
            var start = level == 1 ? Vector3.zero : Obj("Checkpoint" + (level - 1)).transform.position;
            Assert.Equal(start, Obj("Rover").transform.position);
            // Scene1's first frame has already counted down.
            Assert.Equal($"Remaining Time : {limits[level - 1] - 0.02f:F2}", Text("FinishTimeText"));
        }
    }

    [Fact]
    public void CountdownEndsAtZeroWithTheLosePanel()
    {
        Play("MissionMode", 19, "DayTime");
        // Only Loose's own interstitial is counted, not the panel's.
        LevelFailAds.once = false;
        // Level 19 has the shortest limit, 34 s; after the first 0.02 s frame and this 33.9 s
        // wait, 0.08 s remain and the panel is still closed.
        Do("wait 33.9");
        Assert.False(Active("LoosePanel"));
        Ready(true, true, true);
        // The next 0.1 s would pass zero: the display stops at 0.00, the lose panel opens and time
        // freezes.
        Do("wait 0.1");
        Assert.Equal("Remaining Time : 0.00", Text("FinishTimeText"));
        Assert.True(Active("LoosePanel"));
        Assert.Equal(0, Time.timeScale);
        // Readiness is renewed before a further second, so only Loose's once flag can keep the
        // count at one while the display stays at 0.00.
        Ready(true, true, true);
        Do("wait 1");
        Assert.Single(Interstitials(Printed()));
        Assert.Equal("Remaining Time : 0.00", Text("FinishTimeText"));
    }
}
