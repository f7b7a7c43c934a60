// The host's part: the build's scenes, each built in code with the objects its scripts look up.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene list, by the names the scripts load. Every object is a blank placeholder (sprite
/// renderer, audio source, particle system, animator); the scripts, colliders and buttons are
/// added where the scripts use them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Keys are the names passed to Engine.Load, by the host's argument or a script's
    /// Application.LoadLevel. Each builder runs after Load has destroyed every object not kept, and
    /// registering a name again replaces its builder.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["Main"] = BuildMain;
        Engine.scenes["KitchenCrack"] = BuildKitchenCrack;
        Engine.scenes["Kitchen"] = BuildKitchen;
        Engine.scenes["DryScene"] = BuildDryScene;
        Engine.scenes["CrackScene"] = BuildCrackScene;
        Engine.scenes["DiningScene"] = BuildDiningScene;
    }

    static void BuildMain()
    {
        // Every builder makes its camera first, because Load destroys the previous one.
        // Camera.main, which Press, Move, Click and InView all use, is the first camera on an
        // active object.
        MainCamera();
        // The buttons are wired to methods of this component instance, so it has to exist before
        // ButtonCalling binds main.next and the other handlers.
        var main = Placeholder("Main").AddComponent<Main>();
        main.close_eyes = Placeholder("close_eyes");
        main.btn = ButtonCalling("btn", main.next);
        main.rateUs = ButtonCalling("rateUs", main.rateUs1);
        main.more = ButtonCalling("more", main.moreFun);
        // These take the default place (0, 4), above the view's top edge at y 3.2: the screen y is
        // (4 / 6.4 + 0.5) × 640 = 720, beyond 640. Press and Click therefore reach none of them.
        Placeholders("bgSound", "Drop", "click1", "Gud", "name1", "moveHand", "play");
    }

    static void BuildKitchenCrack()
    {
        MainCamera();
        var main = Placeholder("Main").AddComponent<kCrack_Main>();
        main.CrackNext = ButtonCalling("CrackNext", main.click2);
        // Only the machine can be pressed at the start, because its BoxCollider is the only one
        // enabled.
        Scripted<kCrack_Drag>("machine", 3.5f, -1.5f, true);
        // An empty prefix gives objects named "1" to "7".
        Placeholders(Numbered("", 1, 7));
        Placeholders(Numbered("Gud", 1, 7));
        Placeholders("mover", "hand1", "click", "click1", "weldingSound", "textSound");
        // hand2 to hand7 are active with their sprites off, so show reports them as active but the
        // sprite as hidden.
        Hidden(Numbered("hand", 2, 7));
    }

    static void BuildKitchen()
    {
        MainCamera();
        var main = Placeholder("Kitchen_main").AddComponent<Kitchen_Main>();
        main.KitchenNext = ButtonCalling("KitchenNext", main.click1);
        var dishes = new[] { "glass", "cup", "pot", "potCover", "Plate", "glassGreen" };
        // Only the glass starts with its collider on, so it is the one dish that Press reaches at
        // first.
        foreach (var dish in dishes) Scripted<Kitchen_Drag>(dish, 3.4f, -0.4f, dish == "glass");
        // The copies ("glass1" and the rest) share one spot at (-0.18, -2.34) and start hidden,
        // with their Animator off.
        foreach (var dish in dishes) Scripted<Kitchen_Drag>(dish + "1", -0.18f, -2.34f, false, shown: false, animator: false);
        Flat("sponch", -3.61f, -2.71f);
        Flat("sponch1", -0.26f, -2.63f, shown: false);
        Flat("shampo", -4.25f, -0.89f);
        Flat("handle", -1.84f, -2.16f);
        // handle and handleOff share one position; both have their BoxCollider2D off.
        Flat("handleOff", -1.84f, -2.16f);
        Scripted<openDoor>("closeRight", -2.39f, 1.55f, false);
        Scripted<openDoor>("closeLeft", -4f, 1.55f, false);
        Scripted<openDoor>("closeMirror", 3.09f, -1.09f, false);
        var muds = new[] { "glassMud", "cupMud", "potMud", "potCoverMud", "plateMud", "glassGreenMud" };
        Placeholders(muds);
        Hidden(muds.Select(mud => mud + "1").ToArray());
        Hidden("liquid1", "sinkBubble", "water", "waterLayer");
        // The bubble starts with its sprite off and also fully transparent (alpha 0), so show
        // prints "alpha 0.000".
        Placeholder("bubble", shown: false).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Placeholders("hand", "water11", "rubing", "click", "click1", "ryling", "tSoundWashing");
        Placeholders(Numbered("Gud", 1, 3));
    }

    static void BuildDryScene()
    {
        MainCamera();
        var main = Placeholder("Dry_main").AddComponent<Dry_main>();
        // At y -4.5 this button lies below the view, whose bottom edge is y -3.2 (screen y = (-4.5
        // / 6.4 + 0.5) × 640 ≈ -130), so Click refuses it until it is moved up.
        main.dd = ButtonCalling("Button11", main.click3, 3.5f, -4.5f);
        var items = new[] { "glass", "cup", "glassGreen", "Plate", "pot", "potCover", "frypan", "panCover" };
        foreach (var item in items) Scripted<Dry_Drag>(item, 3.5f, -2f, item == "glass");
        foreach (var item in items) Scripted<Dry_Drag>(item + "1", -3.52f, -1.96f, false, shown: false, animator: false);
        // x -6.46 lies left of the view: with aspect 1.5, half the width is 3.2 × 1.5 = 4.8, so
        // the left edge is at x -4.8.
        Scripted<Dry_Drag>("dryer", -6.46f, -0.44f, false);
        Scripted<openDoor1>("closeRight", -2.39f, 1.55f, false);
        Scripted<openDoor1>("closeLeft", -4f, 1.55f, false);
        Scripted<openDoor1>("closeMirror", 3.09f, -1.09f, false);
        // These marks sit at the same spot as the hidden copies.
        foreach (var mark in new[] { "glassd1", "glassd2", "cupd1", "cupd2", "greend1", "plated1", "potd1", "potCoverd1", "frypand1", "panCoverd1" })
            Placeholder(mark, -3.52f, -1.96f);
        Placeholder("hand2");
        Hidden("hand1", "hand3", "hand4", "hand5", "hand6");
        Placeholders("baskit1", "baskit2", "baskit11", "baskit21", "dryer1", "click", "click1", "ryling", "tPotDry");
        Placeholders(Numbered("Gud", 1, 3));
    }

    static void BuildCrackScene()
    {
        MainCamera();
        var main = Placeholder("main").AddComponent<crack_main>();
        main.btn12 = ButtonCalling("btn12", main.click12);
        foreach (var piece in new[] { "cup1", "cup2", "cup3", "plate1", "plate2", "k1", "k2", "top1", "top2", "top3" })
            Scripted<potCrack_Drag>(piece, -3, 1, piece == "cup1", animator: piece == "cup1");
        Scripted<potCrack_Drag>("paste1", 3.8f, 0.5f, false, animator: false);
        foreach (var ok in new[] { "okCup", "okPlate", "KnifeOk", "okTop" }) Scripted<potCrack_Drag>(ok, -2.1f, 1.5f, false, shown: false);
        // The collider is on, but x -9.5 is outside the left edge at -4.8, so Press reaches
        // nothing until the dryer is moved in.
        Scripted<potCrack_Drag>("dryer", -9.5f, -0.1f, true);
        Placeholders("pasteCover", "hand2", "dryer1", "click", "click1", "tCrackPots");
        Hidden("pasteLayerCup", "pasteLayerCup1", "plateLayerOut", "plateLayerOut1", "kout1", "kout2", "tOut1", "tOut2", "hand3");
        Placeholders(Numbered("Gud", 1, 3));
    }

    /// <summary>The plates ride in on the trolley, from 9 units left of where they rest.</summary>
    static void BuildDiningScene()
    {
        MainCamera();
        var main = Placeholder("main");
        var dining = main.AddComponent<Dining_Main>();
        dining.close_eyesGreen = Placeholder("close_eyesGreen");
        dining.close_eyesBlue = Placeholder("close_eyesBlue");
        dining.btn1 = ButtonCalling("btn1", dining.click11);
        // The trolley starts 9 units left of its resting x, at -12.55.
        var trolly = Placeholder("Trolly", -3.55f - 9, -1.45f);
        Scripted<Dining_Drag>("oranges", -3, 0.4f, true);
        Scripted<Dining_Drag>("roll", -2.4f, 0.4f, false);
        // The parent is set after the plate is placed, because setting it moves nothing; later,
        // moving the trolley 9 units right shifts each child by the same amount, so Plate1 lands
        // at (-3.82, -0.61).
        Scripted<Dining_Drag>("Plate1", -3.82f - 9, -0.61f, false).transform.parent = trolly.transform;
        Scripted<Dining_Drag>("Plate2", -2.43f - 9, -0.64f, false).transform.parent = trolly.transform;
        Scripted<Dining_Drag>("Spoon1", 0.49f, -2.1f, false);
        // Spoon11 and Spoon111 wait hidden at Spoon1's spot.
        Scripted<Dining_Drag>("Spoon11", 0.49f, -2.1f, false, shown: false);
        Scripted<Dining_Drag>("Spoon111", 0.49f, -2.1f, false, shown: false);
        Scripted<Dining_Drag>("Spoon2", 2.94f, -2.02f, false);
        Scripted<Dining_Drag>("Spoon22", 2.94f, -2.02f, false, shown: false);
        Placeholder("roll1", 2.94f, -2.02f, shown: false);
        Placeholder("roll2", 2.94f, -2.02f, shown: false);
        Hidden("orange1", "orange2", "orange3");
        Hidden(Numbered("hand", 2, 6));
        Placeholders("hand1", "click1");
        Placeholders(Numbered("Gud", 1, 5));
    }

    /// <summary>A washing tool: Kitchen_Drag with a BoxCollider2D, locked at the start.</summary>
    static void Flat(string name, float x, float y, bool shown = true)
    {
        var o = Placeholder(name, x, y, shown);
        o.AddComponent<Kitchen_Drag>();
        // Press also accepts an enabled BoxCollider2D, so these tools can be pressed once a script
        // enables it.
        o.AddComponent<BoxCollider2D>().enabled = false;
    }

    static void MainCamera()
    {
        var camera = new GameObject("Main Camera");
        // WorldToScreenPoint subtracts the camera's position, so z -10 leaves x and y unchanged,
        // and the origin maps to the screen's center (480, 320).
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
    }

    /// <summary>Positions not given lie above the screen, outside every drop zone.</summary>
    static GameObject Placeholder(string name, float x = 0, float y = 4, bool shown = true)
    {
        // The constructor adds the object to Engine.objects, so Find and FindAny see it at once.
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        // shown switches only the sprite; the object stays active, so Find still returns it, and
        // Press reaches it if its collider is on and it is in view.
        o.AddComponent<SpriteRenderer>().enabled = shown;
        o.AddComponent<AudioSource>();
        o.AddComponent<ParticleSystem>();
        o.AddComponent<Animator>();
        return o;
    }

    /// <summary>A placeholder with its drag or door script and the BoxCollider the scripts switch for it.</summary>
    static GameObject Scripted<T>(string name, float x, float y, bool on, bool shown = true, bool animator = true) where T : Component
    {
        var o = Placeholder(name, x, y, shown);
        o.GetComponent<Animator>().enabled = animator;
        o.AddComponent<T>();
        (o.GetComponent<BoxCollider>() ?? o.AddComponent<BoxCollider>()).enabled = on;
        return o;
    }

    static void Placeholders(params string[] names)
    {
        foreach (var name in names) Placeholder(name);
    }

    static void Hidden(params string[] names)
    {
        foreach (var name in names) Placeholder(name, shown: false);
    }

    /// <summary>
    /// The count is last - first + 1: ("Gud", 1, 3) gives Gud1, Gud2 and Gud3, and a last lower
    /// than first - 1 makes Enumerable.Range throw.
    /// </summary>
    static string[] Numbered(string prefix, int first, int last) =>
        Enumerable.Range(first, last - first + 1).Select(i => prefix + i).ToArray();

    /// <summary>
    /// The default y -2.5 is inside the view, at screen y (-2.5 / 6.4 + 0.5) × 640 = 70.
    /// </summary>
    static Button ButtonCalling(string name, Action method, float x = 0, float y = -2.5f)
    {
        var button = Placeholder(name, x, y).AddComponent<Button>();
        button.onClick.AddListener(method);
        return button;
    }
}
