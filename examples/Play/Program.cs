// The start: builds the first scene, then turns typed commands into a player's pointer input, frame by frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Invariant culture makes float.Parse read "0.5" with a dot and makes Show print its numbers with
// a dot, whatever the machine's locale is.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
// The first argument picks the starting scene, and "Main" is used when there is none; a name not
// in Scenes.Register prints an error and builds nothing.
Engine.Load(args.Length > 0 ? args[0] : "Main");
string line;
while ((line = Console.ReadLine()) != null)
{
    // Removing empty entries stops repeated spaces from making blank words; a line of only spaces
    // is skipped without an echo or a flush.
    var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    // Lines still waiting from earlier frames are written before the echo, so each command's
    // output follows its own "> " line.
    Engine.Flush();
    Engine.output.WriteLine("> " + line.Trim());
    // name joins every word after the command, for press, click and show; move, hold and wait read
    // words[1] and words[2] instead, so "move 1.5" throws IndexOutOfRangeException and gets the
    // error line.
    try { Run(words[0], string.Join(" ", words.Skip(1)), words); }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
    {
        Engine.Print("error: cannot read the command '" + line.Trim() + "'");
    }
}
// Writes the last frame's lines and any pending "the same again" count once input ends.
Engine.Flush();

static void Run(string command, string name, string[] words)
{
    switch (command)
    {
        case "press":
            if (!Engine.Press(name)) Engine.Print("press " + name + ": reached nothing");
            break;
        case "move":
            Engine.Move(float.Parse(words[1]), float.Parse(words[2]));
            break;
        case "hold":
            // "hold 30" runs 30 frames at the pointer's current place, which is half a second.
            Engine.Frames(int.Parse(words[1]));
            break;
        case "release":
            Engine.Release();
            break;
        case "click":
            if (!Engine.Click(name)) Engine.Print("click " + name + ": reached nothing");
            break;
        case "wait":
            // Seconds are rounded to whole frames: "wait 0.5" gives Round(0.5 × 60) = 30 frames.
            Engine.Wait(float.Parse(words[1]));
            break;
        case "show":
            Engine.Print(Show(name));
            break;
        default:
            Engine.Print("error: unknown command " + command + " (press, move, hold, release, click, wait, show)");
            break;
    }
}

static string Show(string name)
{
    // FindAny also matches inactive objects, unlike GameObject.Find, so show can report
    // "inactive".
    var o = Engine.FindAny(name);
    if (o == null) return "show " + name + ": no such object";
    var t = o.transform;
    var parts = new List<string>
    {
        name + ": " + (o.activeSelf ? "active" : "inactive"),
        $"position ({t.position.x:0.00}, {t.position.y:0.00})",
        $"scale ({t.localScale.x:0.00}, {t.localScale.y:0.00})",
        $"rotation z {t.eulerAngles.z:0.0}",
    };
    var sprite = o.GetComponent<SpriteRenderer>();
    // Alpha has three decimals so that a fade shows between frames.
    if (sprite != null) parts.Add($"sprite {(sprite.enabled ? "shown" : "hidden")} alpha {sprite.color.a:0.000}");
    if (o.GetComponent<BoxCollider>() is BoxCollider box) parts.Add("BoxCollider " + (box.enabled ? "on" : "off"));
    if (o.GetComponent<BoxCollider2D>() is BoxCollider2D flat) parts.Add("BoxCollider2D " + (flat.enabled ? "on" : "off"));
    if (o.GetComponent<Animator>() is Animator animator) parts.Add("Animator " + (animator.enabled ? "on" : "off"));
    return string.Join(", ", parts);
}
