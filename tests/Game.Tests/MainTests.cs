/*
 * Checks the title scene: the next button stops the Drop sound and loads KitchenCrack about two
 * seconds later, and the bgSound object carries over unchanged.
 */
using UnityEngine;
using Xunit;

public class MainTests
{
    [Fact]
    public void NextStopsTheDropAndLoadsKitchenCrackTwoSecondsAfterTheClick()
    {
        Player.Start("Main");
        var drop = GameObject.Find("Drop").GetComponent<AudioSource>();
        var music = GameObject.Find("bgSound");
        Player.Wait(1);
        Assert.True(drop.isPlaying);
        Player.Click("btn");
        // At 1.9 seconds Main is still loaded; 0.2 seconds more crosses the load.
        Player.Wait(1.9f);
        Assert.Equal("Main", Engine.loadedScene);
        Player.Wait(0.2f);
        Assert.False(drop.isPlaying);
        Assert.Equal("KitchenCrack", Engine.loadedScene);
        Assert.Same(music, GameObject.Find("bgSound"));
    }
}
