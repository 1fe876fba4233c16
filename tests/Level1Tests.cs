/*
 * Plays the first level one screen at a time, from digging on screen 3 to delivery on screen 9.
 * Each test gives Run.Player a script of presses, contacts, waits, releases, looks and taps, along
 * with the screen to start on. It then checks the printed output for log lines, object states,
 * sounds, particles and screen loads. For the last screen it also checks the saved prefs. Each
 * failure case pairs with a success case and shows that an input arriving out of turn leaves the
 * state as it was.
 */
using Xunit;
using static Run;

public class Level1Tests
{
    [Fact]
    public void DiggingFourteenHolesSendsTheToolAwayAndNextToPloughing()
    {
        // A dig is a press on the tool, a contact between pos and a mud, a 2.1 s hold and a
        // release. The first dig on mud (0) is written out, and the repeated part names mud (1)
        // onward, so the final mask log reads value13.
        string output = Run.Player("press GameObject\ntouch pos \"mud (0)\"\nwait 2.1\nrelease\nlook \"mud (0)\"\nlook \"mud (1)\"\n"
            + Each(13, i => "press GameObject\ntouch pos \"mud (" + (i + 1) + ")\"\nwait 2.1\nrelease\n")
            + "wait 1.1\nlook GameObject\ntap Next\nwait 0.1\n", screen: 3);
        // In .NET regex, .* stops at a line break, so each half checks one look line, and \s+
        // crosses from the mud (0) line to the mud (1) line.
        Assert.Matches(@"mud \(0\): .*mesh on, collider off\s+mud \(1\): .*mesh off, collider on", output);
        Assert.Contains("log mask value13", output);
        Assert.Contains("GameObject: active, at (5.66, 0, 0)", output);
        Assert.Contains("screen 4 loaded", output);
    }

    [Fact]
    public void ADigContactWithoutANewPressDoesNothing()
    {
        // The second contact comes while the first press is still held and no new press is made,
        // so mud (1) keeps its starting state: mesh off, collider on.
        string output = Run.Player("press GameObject\ntouch pos \"mud (0)\"\nwait 2.1\ntouch pos \"mud (1)\"\nwait 2.1\nlook \"mud (1)\"\n", screen: 3);
        Assert.DoesNotContain("log mask value1", output);
        Assert.Contains("mud (1): active, at (0, 0, 0), scale (1, 1, 1), mesh off, collider on", output);
    }

    [Fact]
    public void PloughingRunsBothTrucksThenNextGoesToSowing()
    {
        // Each truck needs a hold of 3.1 s on its own Go button. Go1 is looked at between the two
        // runs, to show that it only turns on after the first truck finishes.
        string output = Run.Player("press Go\nwait 3.1\nrelease\nwait 2.1\nlook \"plowing truck\"\nlook Go1\npress Go1\nwait 3.1\nrelease\nwait 3\ntap Next\nwait 0.1\n", screen: 4);
        Assert.Matches(@"plowing truck: active, at \(9.22, 0, 0\).*\s+Go1: .*button on", output);
        Assert.Contains("particles magic1 play", output);
        Assert.Contains("screen 5 loaded", output);
    }

    [Fact]
    public void LettingGoOfGoPausesTheTrucksClip()
    {
        // The held time adds up across presses: 1 + 1.9 = 2.9 s leaves Go on, and 1 + 2.1 = 3.1 s
        // turns it off, the same 3.1 s that the ploughing test holds in one go.
        string output = Run.Player("press Go\nwait 1\nrelease\nwait 3\npress Go\nwait 1.9\nlook Go\nwait 0.2\nlook Go\n", screen: 4);
        Assert.Matches(@"Go: .*button on\s+Go: .*button off", output);
    }

    [Fact]
    public void SowingSevenSeedsThenWateringThemInOrderGrowsEveryPlant()
    {
        // Seven seeds are sown, then each seed is watered in order with a 7.6 s wait per seed, and
        // every Maize Plant is looked at before Next is tapped.
        string output = Run.Player(Each(7, i => "touch seedpart \"seed (" + i + ")\"\n") + "wait 2.5\nlook \"Water Sprinkler\"\n"
            + Each(7, i => "touch watercollide \"seed (" + i + ")\"\nwait 7.6\n") + "wait 2.5\n"
            + Each(7, i => "look \"Maize Plant (" + i + ")\"\n") + "tap Next\nwait 0.1\n", screen: 5);
        Assert.Contains("Water Sprinkler: active, at (3.49, 0, 0)", output);
        // A grown plant ends at scale (1, 1, 0), so all seven look lines must show it.
        Assert.Equal(7, output.Count("scale (1, 1, 0)"));
        Assert.Contains("screen 6 loaded", output);
    }

    [Fact]
    public void APlantWateredOutOfOrderIsNotWatered()
    {
        // Seed (1) is watered before seed (0), so the contact is refused and the plant keeps its
        // zero scale.
        string output = Run.Player(Each(7, i => "touch seedpart \"seed (" + i + ")\"\n") + "wait 2.5\ntouch watercollide \"seed (1)\"\nwait 8\nlook \"Maize Plant (1)\"\n", screen: 5);
        Assert.Contains("\"watercollide\" and \"seed (1)\" can't touch", output);
        Assert.Contains("Maize Plant (1): active, at (0, 0, 0), scale (0, 0, 0)", output);
    }

    [Fact]
    public void WeedingShowsThePopupThenFourCutsCloseItAndNextGoesOn()
    {
        // The popup is still hidden at 1.9 s and shown at 2.1 s. Four cuts, 3.1 s apart, then hide
        // it again.
        string output = Run.Player("wait 1.9\nlook popup\nwait 0.2\nlook popup\nwait 1.1\n"
            + Each(4, i => "touch cuttercollide \"Weeds (" + i + ")\"\nwait 3.1\n") + "wait 4\nlook popup\ntap Next\nwait 0.1\n", screen: 6);
        Assert.Matches(@"popup: inactive.*\s+popup: active[\s\S]*popup: inactive", output);
        Assert.Contains("screen 7 loaded", output);
    }

    [Fact]
    public void CollectingAllTwentySevenCobsFillsTheBasketAndSendsItAway()
    {
        // The index i runs 0 to 26, giving cob names "1 (0)", "2 (0)", "3 (0)", "1 (1)" and so on
        // up to "3 (8)". For example, i = 5 gives "3 (1)", so there are nine cobs of each of three
        // kinds.
        string output = Run.Player(Each(27, i => "touch basket \"" + (i % 3 + 1) + " (" + i / 3 + ")\"\n") + "wait 1.1\nlook basket\n"
            + Each(27, i => "look \"Corn (" + i + ")\"\n") + "tap Next\nwait 0.1\n", screen: 7);
        Assert.Contains("basket: active, at (6.66, 0, 0)", output);
        Assert.Equal(27, output.Count("sprite on"));
        Assert.Contains("screen 8 loaded", output);
    }

    [Fact]
    public void LoadingSixShovelsOfMaizeSendsTheTruckAway()
    {
        // Each shovel load is a scoop from maize and then a drop on Truck. Six loads hide all six
        // maize sprites, checked by the count of "sprite off".
        string output = Run.Player("touch basketcollide basket\nwait 19.5\nlook maize6\n"
            + Each(6, i => "touch shovelcollide maize\ntouch shovelcollide Truck\n") + "wait 3.1\nlook Truck\n"
            + Each(6, i => "look maize" + (i + 1) + "\n") + "tap Next\nwait 0.1\n", screen: 8);
        Assert.Contains("maize6: active, at (0, 0, 0), scale (1, 1, 1), sprite on", output);
        Assert.Contains("Truck: active, at (6.99, 0, 0), scale (1, 1, 1), collider off", output);
        Assert.Equal(6, output.Count("sprite off"));
        Assert.Contains("screen 9 loaded", output);
    }

    [Fact]
    public void ATruckContactBeforeAScoopDoesNothing()
    {
        string output = Run.Player("touch basketcollide basket\nwait 19.5\ntouch shovelcollide Truck\n", screen: 8);
        Assert.Contains("\"shovelcollide\" and \"Truck\" can't touch", output);
        Assert.DoesNotContain("maizecountone", output);
    }

    [Fact]
    public void DeliveringWithTheBrakeInTimeUnlocksLevelTwo()
    {
        // This overload takes the screen as a plain argument and returns the prefs file as text.
        // Each line of that file has the form key=value.
        string output = Run.Player("tap Forward\nwait 1\ntap Brake\nwait 2.1\nlook Next\ntap Next\nwait 0.1\n", 9, out string prefs);
        Assert.Contains("analytics Ad is not come", output);
        Assert.Contains("Next: active, at (3.76, 0, 0)", output);
        Assert.Contains("screen 1 loaded", output);
        Assert.Equal("Level2Lock=1", prefs);
    }

    [Fact]
    public void MissingTheBrakeBringsReplayWhichReloadsDelivery()
    {
        string output = Run.Player("tap Forward\nwait 5.2\nlook Brake\ntap replay\nwait 0.1\n", screen: 9);
        Assert.Contains("Brake: active, at (-5, -3, 0), scale (1, 1, 1), button off, sprite off", output);
        // The screen-9 load is printed once at the start and once more after replay, so it appears
        // twice.
        Assert.Equal(2, output.Count("screen 9 loaded"));
    }
}
