/*
 * Drives the player through the design, filling, boxing, truck and shelf screens (15 to 19) and
 * the promo popup on screen 9, then checks its printed log. Each test gives Run.Player a script of
 * tap, touch, press, release, wait and look commands, usually starting directly on the screen
 * under test. Results are read by substring, regex and line counts, and for prefs by the saved
 * file text. Statics are reset before every run, so tests share no game state, and Promo feeds
 * popup data in through the setup hook.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Run;

public class Level45Tests
{
    /// <summary>
    /// One full design round: each of the four choices once, then Go, then a wait long enough for
    /// the round's reload or next step to show up.
    /// </summary>
    const string Round = "tap Packet\ntap Colors\ntap Label\ntap Flavour\ntap Go\nwait 10.6\n";

    [Fact]
    public void DesigningThreePacketsShowsAnAdAndNextGoesToFilling()
    {
        string output = Run.Player("wait 2.1\ntap Packet\ntap Colors\ntap Label\ntap Flavour\nlook packetobj\nlook labelobj\nlook flavourobj\ntap Go\nwait 3.5\nlook packetsp\nwait 7.1\n"
            + "wait 2.1\n" + Round + "wait 2.1\n" + Round + "wait 1\nlook Next\ntap Next\nwait 0.1\n", screen: 15);
        // The three lookups must follow one another with only whitespace between them, so after
        // one press each, every part shows index 1.
        Assert.Matches(@"packetobj: .*sprite on \(color 1\)\s+labelobj: .*sprite on \(label 1\)\s+flavourobj: .*sprite on \(flavour 1\)", output);
        Assert.Contains("packetsp: active, at (-2.23, 0, 0), scale (1, 1, 1), sprite on (color 1)", output);
        // One initial load plus a reload after each of the first two rounds; the third round ends
        // instead with the single interstitial and the Next button.
        Assert.Equal(3, output.Count("screen 15 loaded"));
        Assert.Equal(1, output.Count("ad AdMob interstitial shown"));
        Assert.Contains("Next: active, at (4.14, 0, 0)", output);
        Assert.Contains("screen 16 loaded", output);
    }

    [Fact]
    public void TheColourFollowsPacketAndTintAndAFourthPressStartsEachCycleAgain()
    {
        string output = Run.Player("wait 2.1\ntap Packet\ntap Packet\ntap Packet\ntap Packet\nlook packetobj\ntap Colors\nlook packetobj\n"
            + "tap Packet\ntap Colors\nlook packetobj\ntap Flavour\ntap Flavour\ntap Flavour\ntap Flavour\nlook flavourobj\ntap Go\nwait 3.5\nlook packetsp\n", screen: 15);
        // Look lines have no time prefix but event lines do, hence \S+ before particles. Four
        // Packet presses wrap back to packet 1, the first Colors press makes it color 1, and a
        // further Packet plus Colors press gives color 5.
        Assert.Matches(@"packetobj: .*\(packet 1\)\s+\S+ particles Gud play\s+packetobj: .*\(color 1\)[\s\S]*packetobj: .*\(color 5\)", output);
        // Four Flavour presses likewise wrap back to flavour 1.
        Assert.Contains("flavourobj: active, at (0, 0, 0), scale (1, 1, 1), sprite on (flavour 1)", output);
        Assert.Contains("packetsp: active, at (-2.23, 0, 0)", output);
        Assert.Contains("particles caramelpart play", output);
    }

    [Fact]
    public void AFirstDesignRoundReloadsTheScreenAfresh()
    {
        string output = Run.Player("wait 2.1\n" + Round + "look Colors\nlook Go\n", screen: 15);
        // One round gives the initial load plus one reload and no ad, and on the reloaded screen
        // Colors and Go are turned off.
        Assert.Equal(2, output.Count("screen 15 loaded"));
        Assert.DoesNotContain("ad ", output);
        Assert.Matches(@"Colors: .*button off\s+Go: .*button off", output);
    }

    [Fact]
    public void FillingPacketsRunsTheBeltThroughFourStepsThenBoxing()
    {
        // One tap at once, then two more after 2.1 seconds; the rub sound is still counted only
        // once.
        string output = Run.Player("tap btn\nwait 2.1\ntap btn\ntap btn\nwait 8.1\nlook packets\nlook \"Open packet top2\"\ntap Next\nwait 0.1\n", screen: 16);
        Assert.Equal(1, output.Count("sound rubsound plays"));
        Assert.Contains("packets: active, at (14.78, 0, 0)", output);
        Assert.Contains("Open packet top2: active, at (0, 0, 0), scale (1, 1, 1), sprite off", output);
        Assert.Contains("screen 17 loaded", output);
    }

    [Fact]
    public void BoxingNinePacketsByColourUnlocksLevelFive()
    {
        // For "Red" and i = 0 the generated line is touch Red "redpack (0)". Each colour gets
        // packs 0 to 2, followed by a 1.1 second wait.
        string output = Run.Player(string.Concat(new[] { "Red", "Blue", "yellow" }.Select(c => Each(3, i => "touch " + c + " \"" + c.ToLower() + "pack (" + i + ")\"\n") + "wait 1.1\n"))
            + "wait 1\nlook rpack\nlook bpack\nlook ypack\nlook Red\ntap Next\nwait 0.1\n", 17, out string prefs);
        Assert.Matches(@"rpack: active, at \(6.95, 0, 0\).*\s+bpack: active, at \(6.95, 0, 0\).*\s+ypack: active, at \(6.95, 0, 0\).*\s+Red: inactive", output);
        Assert.Contains("screen 1 loaded", output);
        // The out overload starts from a fresh temp prefs file, so a trimmed content of exactly
        // Level5Lock=1 means that finishing boxing saved that one key.
        Assert.Equal("Level5Lock=1", prefs);
    }

    [Fact]
    public void APacketOfTheWrongColourFillsNothingButCounts()
    {
        string output = Run.Player("touch Blue \"bluepack (0)\"\ntouch Red \"redpack (0)\"\ntouch Red \"redpack (1)\"\nwait 2.1\nlook rpack\nlook Red\n", screen: 17);
        // Three touches, one from the blue pack, are enough to send rpack to x 6.95 and make Red
        // inactive, and no line names bpack at all.
        Assert.Matches(@"rpack: active, at \(6.95, 0, 0\).*\s+Red: inactive", output);
        Assert.DoesNotContain("bpack", output);
    }

    [Fact]
    public void LoadingThreeBoxesThenHoldingGoDrivesToTheShop()
    {
        // Each gives three Back Gate touches for box (0) to box (2); Go is then held for 4.3
        // seconds.
        string output = Run.Player(Each(3, i => "touch \"Back Gate\" \"box (" + i + ")\"\n") + "wait 4.2\nlook bg\nlook Go\npress Go\nwait 4.3\nrelease\nwait 2\nlook Next\ntap Next\nwait 0.1\n", screen: 18);
        Assert.Matches(@"bg: active, at \(-1.3, 0, 0\).*\s+Go: .*button on, sprite on", output);
        Assert.Contains("Next: active, at (4.4, 0, 0)", output);
        Assert.Contains("screen 19 loaded", output);
    }

    [Fact]
    public void LettingGoOfGoStopsTheTruckShortOfTheShop()
    {
        string output = Run.Player(Each(3, i => "touch \"Back Gate\" \"box (" + i + ")\"\n") + "wait 4.2\npress Go\nwait 2\nrelease\nwait 3\nlook bg\nlook Next\n", screen: 18);
        // Releasing after 2 seconds leaves bg near x -11 and Next still parked at x 10, and the
        // truck sound stops.
        Assert.Matches(@"bg: active, at \(-11.\d+, 0, 0\).*\s+Next: active, at \(10, 0, 0\)", output);
        Assert.Contains("sound trucksound stops", output);
    }

    [Fact]
    public void TheShelvesFillInOrderThenRateUsAndNextGoHome()
    {
        string prefs = Path.GetTempFileName();
        File.WriteAllText(prefs, "Level5Lock=1\n");
        // Starts at the menu with prefs that already unlock level five, so the run passes through
        // level select and the truck screen before reaching the shelves.
        string output = Run.Player("wait 3.1\ntap Play\nwait 0.5\ntap Level5\nwait 2.5\n" + Each(3, i => "touch \"Back Gate\" \"box (" + i + ")\"\n") + "wait 4.2\npress Go\nwait 4.3\nrelease\nwait 2\ntap Next\nwait 0.1\n"
            + string.Concat(new[] { "rack blue", "rack2 yellow", "rack1 red" }.Select(r => Each(6, i => "touch " + r.Replace(" ", " packet") + "b" + (i + 1) + "\n") + "wait 2.5\n"))
            + "wait 1.1\nlook packetredb6\ntap \"Rate us\"\ntap Next\nwait 0.1\n", prefs);
        Assert.Contains("ad AudienceNetwork interstitial shown", output);
        Assert.Contains("packetredb6: active, at (3.85, 3.02, 0), scale (0.15, 0.15, 1), collider off", output);
        Assert.Contains("url market://details?id=com.example.popcornfarm opens", output);
        Assert.Matches(@"sound bgsound stops[\s\S]*screen 0 loaded", output);
        // The banner appears once in the whole run, even after the return to screen 0.
        Assert.Equal(1, output.Count("ad AdMob banner shown"));
        File.Delete(prefs);
    }

    [Fact]
    public void ShelfPacketsAreTakenOnlyInOrder()
    {
        string output = Run.Player("touch rack packetblueb2\ntouch rack packetblueb1\ntouch rack packetblueb2\ntouch rack packetblueb4\n", screen: 19);
        Assert.Contains("\"rack\" and \"packetblueb2\" can't touch", output);
        Assert.Contains("\"rack\" and \"packetblueb4\" can't touch", output);
        // b2 before b1 and b4 straight after b2 are refused, while b1 and then b2 are taken, which
        // leaves exactly two refusals.
        Assert.Equal(2, output.Count("can't touch"));
    }

    /// <summary>
    /// Runs as a setup hook, after Run.Player resets the statics and before the player starts, so
    /// screen 9 reads these values.
    /// </summary>
    static void Promo(string link)
    {
        GameManager.Instance.boolyesno = "true";
        GameManager.Instance.link = link;
        GameManager.Instance.texture = new Texture2D(64, 64) { name = "promo art" };
    }

    [Fact]
    public void ThePromoSlidesInPausesAndCrossOrInstallHidesIt()
    {
        string output = Run.Player("wait 1\nlook promo\nlook image\ntap Forward\nwait 1\nlook bg\ntap cross\nwait 1\nlook promo\nlook bg\n", screen: 9,
            setup: () => Promo("https://example.com/other-game"));
        Assert.Matches(@"promo: active, at \(0, 0, 0\).*\s+image: .*image \(promo art\)", output);
        Assert.Contains("analytics The People Who see Ad / Dialog Appearance / 1", output);
        Assert.Contains("bg: active, at (0, 0, 0)", output);
        // After cross, the popup returns to its parked x of -11112.95 but keeps y -1.66, and bg
        // moves on to -0.5 once the popup is gone.
        Assert.Contains("promo: active, at (-11112.95, -1.66, 1)", output);
        Assert.Contains("bg: active, at (-0.5, 0, 0)", output);
        output = Run.Player("wait 1\ntap install\nwait 1\nlook promo\n", screen: 9, setup: () => Promo("https://example.com/other-game"));
        Assert.Contains("url https://example.com/other-game opens", output);
        Assert.Contains("promo: active, at (-11112.95, -1.66, 1)", output);
    }

    [Fact]
    public void NoPromoDataOrThisGamesOwnLinkShowsNoPopup()
    {
        // Two setups are tried, no data at all and a link to this game's own store page, and both
        // must give the not-come analytics event.
        foreach (System.Action setup in new System.Action[] { null, () => Promo("https://play.google.com/store/apps/details?id=com.example.popcornfarm") })
        {
            string output = Run.Player("wait 1\nlook promo\n", screen: 9, setup: setup);
            Assert.Contains("analytics Ad is not come / Ad is not come / 1", output);
            // A y of 0 here, unlike the -1.66 left after a shown popup closes, marks a popup that
            // never moved.
            Assert.Contains("promo: active, at (-11112.95, 0, 0)", output);
        }
    }
}
