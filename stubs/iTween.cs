// Small working replacement for the iTween tween plug-in: moves, rotates and scales a transform frame by frame.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// One running tween, kept as a component on the object it moves. Linear from the value at its start
/// to its target over "time" seconds (1 when not given), or at "speed" units or degrees a second.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum LoopType { none, loop, pingPong }
    public enum EaseType { linear }

    string method, kind;
    Hashtable args;
    Vector3 from, to;
    float duration, elapsed;
    LoopType loopType;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "MoveTo", "move", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "RotateTo", "rotate", args);
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "RotateBy", "rotate", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "ScaleTo", "scale", args);

    /// <summary>Replaces a running tween of the same kind, unless it asks for exactly the same thing.</summary>
    static void Launch(GameObject target, string method, string kind, Hashtable args)
    {
        var running = target.components.OfType<iTween>().FirstOrDefault(t => t.kind == kind && !t.destroyed);
        if (running != null)
        {
            if (running.method == method && Same(running.args, args)) return;
            Destroy(running);
        }
        var tween = target.AddComponent<iTween>();
        tween.method = method;
        tween.kind = kind;
        tween.args = args;
        tween.from = tween.Value;
        tween.to = tween.from;
        if (args.ContainsKey("position")) tween.to = (Vector3)args["position"];
        if (args.ContainsKey("rotation")) tween.to = (Vector3)args["rotation"];
        if (args.ContainsKey("scale")) tween.to = (Vector3)args["scale"];
        float by = method == "RotateBy" ? 1 : 0;
        if (args.ContainsKey("x")) tween.to.x = by * tween.from.x + Number(args["x"]);
        if (args.ContainsKey("y")) tween.to.y = by * tween.from.y + Number(args["y"]);
        if (args.ContainsKey("z")) tween.to.z = by * tween.from.z + Number(args["z"]);
        var d = tween.to - tween.from;
        tween.duration = args.ContainsKey("speed")
            ? (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number(args["speed"])
            : args.ContainsKey("time") ? Number(args["time"]) : 1;
        tween.loopType = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
    }

    static bool Same(Hashtable a, Hashtable b) =>
        a.Count == b.Count && a.Keys.Cast<object>().All(k => b.ContainsKey(k) && Equals(a[k], b[k]));

    static float Number(object value) => Convert.ToSingle(value);

    Vector3 Value
    {
        get => kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale;
        set
        {
            if (kind == "move") transform.position = value;
            else if (kind == "rotate") transform.eulerAngles = value;
            else transform.localScale = value;
        }
    }

    void Update()
    {
        elapsed += Engine.FrameTime;
        float f = duration > 0 ? elapsed / duration : 1;
        if (loopType == LoopType.loop) f %= 1;
        else if (loopType == LoopType.pingPong) f = f % 2 > 1 ? 2 - f % 2 : f % 2;
        else if (f >= 1)
        {
            Value = to;
            Destroy(this);
            return;
        }
        var d = to - from;
        Value = from + new Vector3(d.x * f, d.y * f, d.z * f);
    }
}
