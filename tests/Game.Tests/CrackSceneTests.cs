/*
 * Plays CrackScene by pointer through four mending stages: cup, plate, knife and top. Each stage
 * drops its broken pieces, drags paste over them, holds the dryer on them and taps that stage's OK
 * sprite. Play is also called by the whole-game test in DiningSceneTests, so its steps and waits
 * have to keep matching the scene. The tests check the finishing button, presses made out of turn,
 * a dryer held too long and the paste waiting for the last knife piece.
 */
using UnityEngine;
using Xunit;

public class CrackSceneTests
{
    /// <summary>
    /// Every piece is dropped at the same point (0.5, -1) with no hold, and a one-second wait
    /// follows each drop before the next press.
    /// </summary>
    static void Place(params string[] pieces)
    {
        foreach (var piece in pieces)
        {
            Player.Drag(piece, 0.5f, -1);
            Player.Wait(1);
        }
    }

    /// <summary>
    /// The dryer is held on (0.5, -1) for hold frames, 126 by default; a test passes 300 to show
    /// that holding longer dries nothing more. The OK sprite is then tapped with a one-frame hold.
    /// </summary>
    static void PasteAndDry(string ok, int hold = 126)
    {
        // The paste goes to (0.5, 0.5), and the dryer is pressed only after a six-second wait.
        Player.Drag("paste1", 0.5f, 0.5f);
        Player.Wait(6);
        Player.Drag("dryer", 0.5f, -1, hold);
        Player.Wait(1);
        Player.Tap(ok, 1);
        Player.Wait(1);
    }

    internal static void Play()
    {
        // The stage order cup, plate, knife, top is fixed, and each OK name must belong to the
        // stage just placed.
        Place("cup1", "cup2", "cup3");
        PasteAndDry("okCup");
        Place("plate1", "plate2");
        PasteAndDry("okPlate");
        Place("k1", "k2");
        PasteAndDry("KnifeOk");
        Place("top1", "top2", "top3");
        PasteAndDry("okTop");
    }

    [Fact]
    public void MendingTheFourPiecesShowsBtn12WhoseClickLoadsDiningScene()
    {
        Player.Start("CrackScene");
        Assert.Null(GameObject.Find("btn12"));
        Play();
        Player.Click("btn12");
        Assert.Equal("DiningScene", Engine.loadedScene);
    }

    [Fact]
    public void TheOffScreenDryerAndAPieceDroppedOutsideTheZoneUnlockNothing()
    {
        Player.Start("CrackScene");
        // At the start neither the dryer nor any later piece takes a press.
        Assert.False(Engine.Press("dryer"));
        var rest = GameObject.Find("cup1").transform.position;
        // (2, 2) lies outside the drop zone, so after a second the piece is expected back at its
        // rest position.
        Player.Drag("cup1", 2, 2);
        Player.Wait(1);
        Assert.Equal(rest, GameObject.Find("cup1").transform.position);
        Assert.False(Engine.Press("cup2"));
        Assert.False(Engine.Press("paste1"));
        Assert.False(Engine.Press("okCup"));
    }

    [Fact]
    public void ADryerHeldOnDriesNoStageBeforeItsPasteAndADriedStageNeverAgain()
    {
        Player.Start("CrackScene");
        Place("cup1", "cup2", "cup3");
        // With a 300-frame hold after the cup, the plate stage is still waiting for its pieces and
        // okPlate is not shown.
        PasteAndDry("okCup", 300);
        Assert.True(Player.Sprite("plate1").enabled);
        Assert.False(Player.Sprite("okPlate").enabled);
        Place("plate1", "plate2");
        PasteAndDry("okPlate");
        Place("k1", "k2");
        PasteAndDry("KnifeOk");
        Place("top1", "top2", "top3");
        PasteAndDry("okTop", 300);
        // Another 10-frame dryer hold after the top is dried must not make okTop pressable again.
        Player.Drag("dryer", 0.5f, -1, 10);
        Assert.False(Engine.Press("okTop"));
    }

    [Fact]
    public void ThePasteWaitsForK2AndTheDriedKnifeLeavesNoPasteShown()
    {
        Player.Start("CrackScene");
        Place("cup1", "cup2", "cup3");
        PasteAndDry("okCup");
        Place("plate1", "plate2");
        PasteAndDry("okPlate");
        Place("k1");
        // With only k1 placed, the paste refuses the press.
        Assert.False(Engine.Press("paste1"));
        Place("k2");
        PasteAndDry("KnifeOk");
        foreach (var layer in new[] { "pasteLayerCup", "pasteLayerCup1", "plateLayerOut", "plateLayerOut1", "kout1", "kout2" })
            Assert.False(Player.Sprite(layer).enabled, layer + " is still shown");
        Player.NoErrorPrinted();
    }
}
