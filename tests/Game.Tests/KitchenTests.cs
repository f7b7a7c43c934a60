/*
 * Plays the Kitchen over six washing rounds. Each round scrubs a dish in the sink, runs and stops
 * the tap, opens a door and drags the dish's "1" copy into the cupboard. The tests check the
 * finished scene, the presses refused out of turn, and that a Kitchen loaded again starts back at
 * its first round.
 */
using UnityEngine;
using Xunit;

public class KitchenTests
{
    /// <summary>
    /// Dishes and Doors are paired by index, in the order the scene expects.
    /// </summary>
    static readonly string[] Dishes = { "glass", "cup", "pot", "potCover", "Plate", "glassGreen" };
    static readonly string[] Doors = { "closeRight", "closeRight", "closeMirror", "closeMirror", "closeLeft", "closeRight" };

    /// <summary>The first steps of a round: the dish into the sink, sponge, soap, scrubbing.</summary>
    static void Scrub(string dish)
    {
        Player.Drag(dish, -0.5f, -2);
        Player.Drag("sponch", -0.5f, -2);
        Player.Drag("shampo", -0.5f, -2);
        Player.Wait(2);
        // The scrub drag on sponch1 is held 20 frames, after a two-second wait for the soap.
        Player.Drag("sponch1", -0.5f, -2, 20);
    }

    static void Wash(int round)
    {
        Scrub(Dishes[round]);
        // The tap is turned on at (-1.8, -2.2) for seven seconds, then handleOff is dragged to the
        // same point and four seconds pass.
        Player.Drag("handle", -1.8f, -2.2f);
        Player.Wait(7);
        Player.Drag("handleOff", -1.8f, -2.2f);
        Player.Wait(4);
        Player.Tap(Doors[round]);
        // Both pot and potCover match, so their copies go to (2, 1) and every other dish goes to
        // (-3, 1.5).
        bool pot = Dishes[round].StartsWith("pot");
        Player.Drag(Dishes[round] + "1", pot ? 2 : -3, pot ? 1 : 1.5f);
        Player.Wait(2);
    }

    internal static void Play()
    {
        for (int round = 0; round < 6; round++) Wash(round);
    }

    [Fact]
    public void WashingTheSixDishesShowsKitchenNextWhoseClickLoadsDryScene()
    {
        Player.Start("Kitchen");
        Assert.Null(GameObject.Find("KitchenNext"));
        Play();
        Assert.False(Player.Sprite("glassGreenMud1").enabled);
        Assert.Equal(0.35f, GameObject.Find("glassGreen1").transform.localScale.x, 3);
        Player.Click("KitchenNext");
        Assert.Equal("DryScene", Engine.loadedScene);
    }

    [Fact]
    public void DishesSpongeAndTapUnlockOnlyInTheirTurn()
    {
        Player.Start("Kitchen");
        var rest = GameObject.Find("glass").transform.position;
        Player.Drag("glass", 2, 2);
        Player.Wait(1);
        Assert.Equal(rest, GameObject.Find("glass").transform.position);
        Assert.False(Engine.Press("sponch"));
        Assert.False(Engine.Press("cup"));

        Player.Drag("glass", -0.5f, -2);
        Player.Drag("sponch", -0.5f, -2);
        Player.Drag("shampo", -0.5f, -2);
        Player.Wait(2);
        // Dropping sponch1 at (2, 2), off the sink, leaves the handle and the door locked.
        Player.Drag("sponch1", 2, 2);
        Assert.False(Engine.Press("handle"));
        Assert.False(Engine.Press("closeRight"));
    }

    [Fact]
    public void AKitchenLoadedAfterAFinishedOneStartsAtItsFirstRound()
    {
        Player.Start("Kitchen");
        Play();
        Engine.Load("Kitchen");
        Scrub("glass");
        // glassMud1 being hidden after the first scrub shows the reloaded scene began again at the
        // glass round.
        Assert.False(Player.Sprite("glassMud1").enabled);
    }
}
