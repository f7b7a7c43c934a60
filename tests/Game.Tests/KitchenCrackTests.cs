/*
 * Plays KitchenCrack, where holding the machine over the seven numbered crack sprites fades them
 * one after another. The full weld is checked through the printed particle and sound lines, and a
 * partial hold is checked for the fade order.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class KitchenCrackTests
{
    /// <summary>
    /// A single 900-frame hold at (0, 0) welds all seven cracks.
    /// </summary>
    internal static void Play() => Player.Drag("machine", 0, 0, 900);

    [Fact]
    public void WeldingAllSevenCracksShowsCrackNextWhoseClickLoadsKitchen()
    {
        Player.Start("KitchenCrack");
        Assert.False(Engine.Click("CrackNext"));
        Play();
        Engine.Flush();
        for (int crack = 1; crack <= 7; crack++)
            Assert.Single(Regex.Matches(Player.printed.ToString(), "particles Gud" + crack + " played"));
        Assert.Equal(4, Regex.Matches(Player.printed.ToString(), "sound click1 played").Count);
        Assert.False(Player.Sprite("7").enabled);
        Assert.False(Player.Sprite("machine").enabled);
        Player.Click("CrackNext");
        Assert.Equal("Kitchen", Engine.loadedScene);
    }

    [Fact]
    public void CracksFadeOnlyInOrder()
    {
        Player.Start("KitchenCrack");
        // After 200 frames, crack 1 has faded out, crack 2 is part way and cracks 3 to 7 are
        // untouched.
        Player.Drag("machine", 0, 0, 200);
        Assert.True(Player.Sprite("1").color.a <= 0);
        Assert.InRange(Player.Sprite("2").color.a, 0.01f, 0.99f);
        for (int crack = 3; crack <= 7; crack++) Assert.Equal(1, Player.Sprite(crack.ToString()).color.a);
        Assert.Null(GameObject.Find("CrackNext"));
    }
}
