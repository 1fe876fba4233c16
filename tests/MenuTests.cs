/*
 * Checks the main menu animation, the exit dialog, the privacy panel, level select and ad start-up
 * through Run.Player scripts that mostly begin at the default screen 0. Waits of about 3 seconds
 * let the menu's entry animation finish before anything is tapped. Timing is read from the time
 * printed at the start of event lines.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuAnimatesThenPlayKeepsTheMusicIntoLevelSelect()
    {
        string output = Run.Player("wait 2.05\nlook Title\nwait 0.85\nlook Play\nwait 0.2\nlook \"Rate us\"\ntap Play\nwait 0.1\nlook bgsound\n");
        Assert.Contains("Title: active, at (-2.86, 0.88, 0)", output);
        Assert.Contains("Play: active, at (0, -1, 0), scale (1, 1, 0)", output);
        Assert.Contains("Rate us: active, at (3, -1, 0), scale (1, 1, 0)", output);
        Assert.Contains("screen 1 loaded", output);
        // bgsound is still playing on screen 1 and its play event appears once, so the music
        // carried over instead of restarting.
        Assert.Contains("bgsound: active, at (0, 0, 0), scale (1, 1, 1), sound playing", output);
        Assert.Equal(1, output.Count("sound bgsound plays"));
    }

    [Fact]
    public void RateUsOpensTheStoreButNotUnderTheExitDialog()
    {
        string output = Run.Player("wait 3.1\ntap \"Rate us\"\nkey escape\nwait 0.5\ntap \"Rate us\"\n");
        // Escape brings up the exit dialog, and the second Rate us tap under it opens nothing,
        // leaving one store link.
        Assert.Equal(1, output.Count("url market://details?id=com.example.popcornfarm opens"));
    }

    [Fact]
    public void PrivacyPanelTurnsTheMenuAndBackKeyOffUntilOk()
    {
        string output = Run.Player("wait 3.1\ntap privacybtn\nlook privacy\nlook Play\nlook \"Rate us\"\nlook privacybtn\n"
            + "key escape\nwait 0.5\nlook ExitDialog\ntap ok\nlook privacy\nlook Play\nlook privacybtn\nkey escape\nwait 0.5\nlook ExitDialog\n");
        Assert.Contains("privacy: active", output);
        Assert.Matches(@"Play: .*button off[\s\S]*Rate us: .*button off[\s\S]*privacybtn: .*button off", output);
        // Escape while the panel is open leaves ExitDialog parked at x 10; after ok, the same key
        // slides it to x 0.
        Assert.Contains("ExitDialog: active, at (10, 0, 0)", output);
        Assert.Contains("privacy: inactive", output);
        Assert.Matches(@"privacy: inactive[\s\S]*Play: .*button on[\s\S]*privacybtn: .*button on", output);
        Assert.Contains("ExitDialog: active, at (0, 0, 0)", output);
    }

    [Fact]
    public void ExitDialogSlidesInAndNoRateAndYesAnswerIt()
    {
        string output = Run.Player("wait 3.1\nkey escape\nwait 0.5\nlook ExitDialog\nlook Play\nlook privacybtn\ntap No\nwait 0.5\nlook ExitDialog\nlook privacybtn\n"
            + "key escape\nwait 0.5\ntap Rate\nwait 0.5\nlook ExitDialog\nlook Play\nlook privacybtn\nkey escape\nwait 0.5\ntap Yes\nlook Play\n");
        Assert.Matches(@"ExitDialog: active, at \(0, 0, 0\).*\s+Play: .*button off\s+privacybtn: .*button off", output);
        Assert.Matches(@"ExitDialog: active, at \(10, 0, 0\).*\s+privacybtn: .*button on", output);
        Assert.Matches(@"ExitDialog: active, at \(10, 0, 0\).*\s+Play: .*button on\s+privacybtn: .*button on", output);
        // After Yes the following look prints nothing, so the output ends with the quit line.
        Assert.EndsWith("the game quits\n", output);
    }

    [Fact]
    public void AdsStartOnceAndTheAdMobInterstitialComesBeforeLevelOne()
    {
        string output = Run.Player("wait 3.1\ntap Play\nwait 0.5\ntap Level1\nwait 2.5\n");
        // Each start-up event appears once, although the run passes through the menu, level select
        // and level 1.
        foreach (string line in new[] { "ad AdMob banner shown at Top", "ad Unity Ads started with game id", "ad AudienceNetwork interstitial loaded", "analytics started" })
            Assert.Equal(1, output.Count(line));
        // A fresh interstitial is loaded straight after the shown one, before screen 3 loads; \S+
        // matches that line's time prefix.
        Assert.Matches(@"ad AdMob interstitial loaded[\s\S]*ad AdMob interstitial shown\s+\S+ ad AdMob interstitial loaded\s+\S+ screen 3 loaded", output);
    }

    [Fact]
    public void LevelSelectShowsLocksGoesThroughTheLoadingBarAndKeepsUnlocks()
    {
        string prefs = Path.GetTempFileName();
        // Deleting the temp file makes the first run start with no prefs at all, where only Level1
        // is open.
        File.Delete(prefs);
        string locked = Run.Player("wait 3.1\ntap Play\nwait 0.5\nlook Level1\nlook Level2\nlook lock2\ntap Level2\nwait 2.5\n", prefs);
        Assert.Matches(@"Level1: .*button on\s+Level2: .*button off\s+lock2: active", locked);
        Assert.DoesNotContain("screen 2 loaded", locked);
        for (int level = 2; level <= 5; level++) PlayerPrefs.SetInt("Level" + level + "Lock", 1);
        // The screen each level starts on, indexed by level - 1: level 4 leads to screen 15.
        int[] first = { 3, 10, 14, 15, 18 };
        for (int level = 1; level <= 5; level++)
        {
            string output = Run.Player("wait 3.1\ntap Play\nwait 0.5\nlook Level" + level + "\nlook lock" + level + "\ntap Level" + level + "\nwait 2.5\n", prefs);
            // Buttons sit 3 apart: level 1 at x -6 and level 5 at x 6.
            Assert.Contains("Level" + level + ": active, at (" + (3 * level - 9) + ", 0, 0), scale (1, 1, 1), button on", output);
            Assert.Contains(level == 1 ? "\"lock1\" is not on screen" : "lock" + level + ": inactive", output);
            // Each level's first screen loads 1.9 to 2.2 seconds after loading screen 2.
            Assert.InRange(output.At("screen " + first[level - 1] + " loaded") - output.At("screen 2 loaded"), 1.9f, 2.2f);
        }
        File.Delete(prefs);
    }

    [Fact]
    public void AButtonOffScreenCantBePressed()
    {
        // At 3.1 seconds the exit dialog has not been opened, so its Yes button refuses the press
        // and the game keeps running.
        string output = Run.Player("wait 3.1\ntap Yes\n");
        Assert.Contains("\"Yes\" can't take a press", output);
        Assert.DoesNotContain("the game quits", output);
    }

    [Fact]
    public void LoadLevelTakesEffectAtTheEndOfTheFrame()
    {
        string output = Run.Player("wait 3.1\ntap Play\nwait 0.5\ntap Level1\nwait 2.5\n");
        Assert.Equal(1, output.Count("ad AdMob interstitial shown"));
        // The ad and the screen change print the same time, because the load is applied at the end
        // of the frame in which the ad was shown.
        Assert.Equal(output.At("ad AdMob interstitial shown"), output.At("screen 3 loaded"));
    }
}
