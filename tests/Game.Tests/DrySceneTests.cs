/*
 * Plays DryScene over eight rounds. In each round an item goes to the drying spot, the dryer is
 * held on it, a cupboard door is tapped and the item's "1" copy is dragged into the cupboard. One
 * test checks the end state and Button11; the other checks which presses are refused before the
 * glass is dropped and that the glass only counts as dry once its marks are gone.
 */
using UnityEngine;
using Xunit;

public class DrySceneTests
{
    /// <summary>
    /// Items and Doors are paired by index. For example round 4 uses "pot" with "closeMirror" and
    /// drags "pot1" to (2, 1), while rounds 0 to 3 drag their copy to (-3, 1.5).
    /// </summary>
    static readonly string[] Items = { "glass", "cup", "glassGreen", "Plate", "pot", "potCover", "frypan", "panCover" };
    static readonly string[] Doors = { "closeRight", "closeRight", "closeRight", "closeLeft", "closeMirror", "closeMirror", "closeMirror", "closeMirror" };

    internal static void Play()
    {
        for (int round = 0; round < 8; round++)
        {
            Player.Drag(Items[round], -3, -2);
            Player.Wait(1);
            // The dryer is held 130 frames at (-2.5, -0.5), and the door tap follows with no wait.
            Player.Drag("dryer", -2.5f, -0.5f, 130);
            Player.Tap(Doors[round]);
            Player.Drag(Items[round] + "1", round < 4 ? -3 : 2, round < 4 ? 1.5f : 1);
            Player.Wait(2);
        }
    }

    [Fact]
    public void DryingTheEightItemsRaisesButton11WhoseClickLoadsCrackScene()
    {
        Player.Start("DryScene");
        Play();
        Engine.Flush();
        // Flush comes before printed is read. The regex fails if a click1 line is followed by a
        // "the same again" note.
        Assert.DoesNotMatch(@"sound click1 played\s+\(the same again", Player.printed.ToString());
        foreach (var mark in new[] { "glassd1", "cupd1", "greend1", "plated1", "potd1", "potCoverd1", "frypand1", "panCoverd1" })
            Assert.False(Player.Sprite(mark).enabled, mark + " is still shown");
        Assert.True(Player.Sprite("glassd2").color.a <= 0 && Player.Sprite("cupd2").color.a <= 0);
        var button = GameObject.Find("Button11").transform.position;
        // Button11 must have come to rest at (3.5, 2.49), compared to three decimal places.
        Assert.Equal(2.49f, button.y, 3);
        Assert.Equal(3.5f, button.x, 3);
        Player.Click("Button11");
        Assert.Equal("CrackScene", Engine.loadedScene);
    }

    [Fact]
    public void Button11AndTheDryerWaitOffScreenAndTheGlassIsDryOnlyWhenItsMarksAreGone()
    {
        Player.Start("DryScene");
        Assert.False(Engine.Click("Button11"));
        Assert.Equal("DryScene", Engine.loadedScene);
        var rest = GameObject.Find("glass").transform.position;
        Player.Drag("glass", 0, 0);
        Player.Wait(1);
        Assert.Equal(rest, GameObject.Find("glass").transform.position);
        Assert.False(Engine.Press("dryer"));

        Player.Drag("glass", -3, -2);
        // The dryer still refuses a press in the same frame as the drop and only takes one after a
        // second.
        Assert.False(Engine.Press("dryer"));
        Player.Wait(1);
        Assert.True(Engine.Press("dryer"));
        Engine.Move(-2.5f, -0.5f);
        // Up to 200 frames are run until glass1 shows; the glass marks must be gone by then.
        for (int frame = 0; frame < 200 && !Player.Sprite("glass1").enabled; frame++) Engine.Frame();
        Assert.True(Player.Sprite("glass1").enabled);
        Assert.False(Player.Sprite("glassd1").enabled);
    }
}
