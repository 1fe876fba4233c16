/*
 * Plays the second and third levels, screens 10 through 14: stripping and washing the cob, drying,
 * dropping and making popcorn. Swipes are written as a press at a point, optional moves and a
 * release at another point, and the swipe's length and direction decide whether it counts. Several
 * tests pair a full run that loads the next screen or saves a level lock with an input that is
 * refused because a step has not yet been reached or was already done.
 */
using Xunit;
using static Run;

public class Level23Tests
{
    /// <summary>
    /// Presses the cob at y = 1 and releases at y = 0, a downward swipe one unit long.
    /// </summary>
    const string SwipeDown = "press \"Corn Cub\" 0 1\nmove 0 0.5\nrelease 0 0\n";

    [Fact]
    public void StrippingTheCobTakesEightDownwardSwipesThenWashing()
    {
        // The eight counted swipes are one, then one more, then six repeated ones. Each logs
        // "greater dn 0", and the eighth leads on to screen 11.
        string output = Run.Player(SwipeDown + "wait 1.1\nlook Left\n" + SwipeDown + "wait 4.1\n"
            + Each(6, i => SwipeDown + "wait 2.1\n") + "wait 5\n", screen: 10);
        Assert.Contains("Left: active, at (0, -1.47, 0)", output);
        Assert.Equal(8, output.Count("log greater dn 0"));
        Assert.Contains("sound TaskSound plays", output);
        Assert.Contains("screen 11 loaded", output);
    }

    [Fact]
    public void ASwipeShorterThanThreeTenthsIsIgnoredAndAnUpwardOneCounts()
    {
        // A release at 0.8 after a press at 1 gives a length of 0.2, under 0.3, so Left stays put
        // and only "less dn 0" is logged. The upward swipe from 0 to 1 still moves Left.
        string output = Run.Player("press \"Corn Cub\" 0 1\nrelease 0 0.8\nwait 1.1\nlook Left\npress \"Corn Cub\" 0 0\nrelease 0 1\nwait 1.1\nlook Left\n", screen: 10);
        Assert.Matches(@"Left: active, at \(0, 0, 0\)[\s\S]*less dn 0[\s\S]*Left: active, at \(0, -1.47, 0\)", output);
        Assert.DoesNotContain("greater dn 0", output);
    }

    [Fact]
    public void TheCobTakesNoPressWhileItsColliderIsOffInStepTwo()
    {
        // The third swipe comes 2 s after the second, while the cob's collider is still off, and
        // is refused. The fourth comes 2.1 s later (4.1 s in all, as in the full run) and counts,
        // making three.
        string output = Run.Player(SwipeDown + "wait 1.1\n" + SwipeDown + "wait 2\n" + SwipeDown + "wait 2.1\n" + SwipeDown, screen: 10);
        Assert.Contains("\"Corn Cub\" can't take a press", output);
        Assert.Equal(3, output.Count("log greater dn 0"));
    }

    [Fact]
    public void TheArrowBobsDownAndBack()
    {
        // At 0.47 s the arrow is down at y = 1.8, and by 0.97 s it is back at y = 2.
        string output = Run.Player("wait 0.47\nlook Arrow\nwait 0.5\nlook Arrow\n", screen: 10);
        Assert.Matches(@"Arrow: active, at \(0, 1.8, 0\).*\s+Arrow: active, at \(0, 2, 0\)", output);
    }

    [Fact]
    public void WashingWithAllThreeTapsCarriesTheCornOutThenDrying()
    {
        string output = Run.Player("tap Handleoff\ntap Handleoff1\ntap Handleoff2\nwait 20.5\nlook Handleoff\nlook corn\ntap Next\nwait 0.1\n", screen: 11);
        Assert.Contains("Handleoff: active, at (-4, 2, 0), scale (1, 1, 1), button off, sprite on (off)", output);
        Assert.Contains("corn: active, at (10.23, 0, 0)", output);
        Assert.Contains("screen 12 loaded", output);
    }

    [Fact]
    public void DryingWithAllThreeHandlesCarriesTheCornOutThenDropping()
    {
        string output = Run.Player("tap Handleoff\ntap Handleoff1\ntap Handleoff2\nwait 20.5\nlook corn\ntap Next\nwait 0.1\n", screen: 12);
        Assert.Contains("particles Steam2 stop", output);
        Assert.Contains("corn: active, at (10.23, 0, 0)", output);
        Assert.Contains("screen 13 loaded", output);
    }

    [Fact]
    public void ASecondTapOnTheSameTapOrHandleCountsOnce()
    {
        foreach (int screen in new[] { 11, 12 })
        {
            // The script taps two of the three controls twice each and never taps the third. If a
            // repeated tap counted twice, the count would reach the number that plays TaskSound,
            // so on both screens the sound must never play.
            string output = Run.Player("tap Handleoff\ntap Handleoff\ntap Handleoff1\ntap Handleoff1\nwait 20.5\n", screen: screen);
            Assert.DoesNotContain("TaskSound", output);
        }
    }

    [Fact]
    public void DroppingStopsTheBeltAfterTwentySecondsAndUnlocksLevelThree()
    {
        string output = Run.Player("wait 19.9\nlook Next\nwait 1.2\ntap Next\nwait 0.1\n", 13, out string prefs);
        Assert.Contains("Next: active, at (10, 0, 0)", output);
        // The line where TaskSound plays must fall between 20 and 20.1 seconds, just after the
        // belt's twenty seconds.
        Assert.InRange(output.At("sound TaskSound plays"), 20f, 20.1f);
        Assert.Contains("screen 1 loaded", output);
        Assert.Equal("Level3Lock=1", prefs);
    }

    [Fact]
    public void PopcornFromFourScoopsThroughThePoppingToTheToppingsUnlocksLevelFour()
    {
        // Each scoop is a contact with the sack followed by one with the tub. Four scoops bring
        // the corn layer from scale y 0 up to 1, and the popping and toppings follow.
        string output = Run.Player(Each(4, i => "touch spooncollide \"Corn Sack\"\ntouch spooncollide tub\nwait 4.6\n")
            + "look \"Corn layer\"\ntap btn\nwait 3.1\ntap Cap\nwait 23.1\ntap Caramel\ntap salt\ntap cheese\nwait 1.1\nlook Next\ntap Next\nwait 0.1\n", 14, out string prefs);
        Assert.Contains("Corn layer: active, at (0, 0, 0), scale (1, 1, 1)", output);
        Assert.Contains("particles popcornpart play", output);
        Assert.Contains("particles popcornpart2 play", output);
        Assert.Contains("Next: active, at (14.17, 0, 0)", output);
        Assert.Contains("screen 1 loaded", output);
        Assert.Equal("Level4Lock=1", prefs);
    }

    [Fact]
    public void TheTubTakesNoScoopBeforeTheSpoonHasBeenToTheSack()
    {
        // The spoon touches the tub without first touching the sack, so the contact is refused and
        // the corn layer stays at scale (1, 0, 1).
        string output = Run.Player("touch spooncollide tub\nwait 5\nlook \"Corn layer\"\n", screen: 14);
        Assert.Contains("\"spooncollide\" and \"tub\" can't touch", output);
        Assert.Contains("Corn layer: active, at (0, 0, 0), scale (1, 0, 1)", output);
    }
}
