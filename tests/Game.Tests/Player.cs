using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene from examples/Play's scene list and plays it with the engine stand-in's pointer.</summary>
static class Player
{
    /// <summary>Every line the engine printed since the scene started.</summary>
    public static StringWriter printed;

    /// <summary>Loads the scene and runs its first frame, where its scripts start.</summary>
    public static void Start(string scene)
    {
        Engine.output = printed = new StringWriter();
        Engine.Reset();
        Scenes.Register();
        Engine.Load(scene);
        Engine.Frame();
    }

    /// <summary>Press, one move to X,Y, then the pointer held still for the given frames, and release.</summary>
    public static void Drag(string name, float x, float y, int hold = 0)
    {
        Assert.True(Engine.Press(name), name + " takes no press");
        Engine.Move(x, y);
        Engine.Frames(hold);
        Engine.Release();
    }

    public static void Tap(string name, int hold = 0)
    {
        Assert.True(Engine.Press(name), name + " takes no press");
        Engine.Frames(hold);
        Engine.Release();
    }

    public static void Click(string name) => Assert.True(Engine.Click(name), name + " is not shown");

    public static void Wait(float seconds) => Engine.Wait(seconds);

    public static void NoErrorPrinted() => Assert.DoesNotContain("\nerror", "\n" + printed);

    public static SpriteRenderer Sprite(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>();
}
