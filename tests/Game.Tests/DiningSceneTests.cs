/*
 * Plays DiningScene by pointer: the food is moved first, then the two plates, then three spoons to
 * one point and two to another. Play is reused by the whole-game test, which walks every scene
 * from Main back to Main twice through the Play helpers of each scene's test class.
 */
using UnityEngine;
using Xunit;

public class DiningSceneTests
{
    internal static void Play()
    {
        // Five seconds pass before the first drag; the oranges and the roll are then dragged to
        // (-3, -1) one right after the other.
        Player.Wait(5);
        Player.Drag("oranges", -3, -1);
        Player.Drag("roll", -3, -1);
        Player.Wait(1);
        Player.Drag("Plate1", 1, -1);
        Player.Wait(1);
        Player.Drag("Plate2", 1, -1);
        Player.Wait(1);
        foreach (var spoon in new[] { "Spoon1", "Spoon11", "Spoon111" })
        {
            // Each spoon is held 13 frames on its target, (0, 0.3) for the first three and (2.8,
            // 0.2) for the last two, with two seconds between spoons.
            Player.Drag(spoon, 0, 0.3f, 13);
            Player.Wait(2);
        }
        foreach (var spoon in new[] { "Spoon2", "Spoon22" })
        {
            Player.Drag(spoon, 2.8f, 0.2f, 13);
            Player.Wait(2);
        }
    }

    [Fact]
    public void FeedingBothChildrenShowsBtn1WhoseClickLoadsMain()
    {
        Player.Start("DiningScene");
        Assert.Null(GameObject.Find("btn1"));
        Play();
        Assert.True(Player.Sprite("orange3").color.a <= 0);
        Assert.True(Player.Sprite("roll2").color.a <= 0);
        // Spoon22 is expected at (2.94, -2.02), not at the point where it was dropped.
        Assert.Equal(new Vector3(2.94f, -2.02f, 0), GameObject.Find("Spoon22").transform.position);
        Player.Click("btn1");
        Assert.Equal("Main", Engine.loadedScene);
    }

    [Fact]
    public void TheWholeGamePlaysTwiceFromTheTitleBackToTheTitle()
    {
        Player.Start("Main");
        // The second pass checks that every scene still plays after being loaded a second time.
        // The 2.1-second wait covers the load after btn, which MainTests times at about two
        // seconds.
        for (int game = 0; game < 2; game++)
        {
            Player.Click("btn");
            Player.Wait(2.1f);
            Assert.Equal("KitchenCrack", Engine.loadedScene);
            KitchenCrackTests.Play();
            Player.Click("CrackNext");
            Assert.Equal("Kitchen", Engine.loadedScene);
            KitchenTests.Play();
            Player.Click("KitchenNext");
            Assert.Equal("DryScene", Engine.loadedScene);
            DrySceneTests.Play();
            Player.Click("Button11");
            Assert.Equal("CrackScene", Engine.loadedScene);
            CrackSceneTests.Play();
            Player.Click("btn12");
            Assert.Equal("DiningScene", Engine.loadedScene);
            Play();
            Player.Click("btn1");
            Assert.Equal("Main", Engine.loadedScene);
        }
        Player.NoErrorPrinted();
    }
}
