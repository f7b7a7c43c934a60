// Stand-in for the Unity engine (not Unity itself): the frame loop, the pointer, scene loading and the printed event lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// The player's part around the scripts, driven by the host and the tests: one call of Frame is
    /// one frame of 1/60 s; Press, Move, Release and Click are the pointer, a frame each.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60;
        /// <summary>The build's scene list: each name with the code that builds its objects.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string loadedScene { get; private set; }
        public static TextWriter output = Console.Out;

        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, double due, string method)> invokes = new List<(MonoBehaviour, double, string)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string loadRequest;
        internal static double time;
        static long frame;
        static GameObject held;
        static string pressing, clicking;
        static bool releasing, clicked;
        static readonly List<string> pending = new List<string>();
        static List<string> lastBlock;
        static int repeats;

        /// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Print("error: scene " + name + " is not in the build");
                return;
            }
            foreach (var o in objects.Where(o => !o.kept).ToList()) Destroy(o);
            loadedScene = name;
            build();
            Print("scene " + name + " loaded");
        }

        /// <summary>Destroys everything, kept objects too, as a new start of the player does.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList()) Destroy(o);
            loadRequest = loadedScene = null;
            held = null;
        }

        public static GameObject FindAny(string name) => objects.FirstOrDefault(o => o.name == name);

        public static void Frame()
        {
            time = ++frame / 60.0;
            foreach (var b in Behaviours())
                if (!b.started && Alive(b)) { b.started = true; Send(b, "Start"); }
            Pointer();
            foreach (var b in Behaviours())
                if (b.started && Alive(b)) Send(b, "Update");
            foreach (var call in invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList())
                if (invokes.Remove(call) && !call.owner.destroyed) Send(call.owner, call.method);
            foreach (var routine in routines.Where(r => r.due <= time + 1e-6).ToList())
                if (!routine.owner.destroyed) Step(routine);
            if (loadRequest != null)
            {
                var name = loadRequest;
                loadRequest = null;
                Load(name);
            }
            EndBlock();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        /// <summary>The frames of that many seconds.</summary>
        public static void Wait(float seconds) => Frames((int)Math.Round(seconds / FrameTime));

        /// <summary>
        /// Reaches one object only: active, inside the main camera's view, with an enabled BoxCollider or
        /// BoxCollider2D, in the frame that the press takes (after the behaviours not yet started have started).
        /// </summary>
        public static bool Press(string name)
        {
            pressing = name;
            Frame();
            return held != null;
        }

        /// <summary>Puts the pointer on a world point for one frame.</summary>
        public static void Move(float x, float y)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
            Frame();
        }

        public static void Release()
        {
            releasing = true;
            Frame();
        }

        /// <summary>A UI click on the named button, only while it is active and inside the view; it takes one frame.</summary>
        public static bool Click(string name)
        {
            clicking = name;
            clicked = false;
            Frame();
            return clicked;
        }

        static void Pointer()
        {
            if (pressing != null)
            {
                held = GameObject.Find(pressing);
                if (held != null && !(Touchable(held) && InView(held))) held = null;
                if (held != null)
                {
                    Input.mousePosition = Camera.main.WorldToScreenPoint(held.transform.position);
                    SendAll(held, "OnMouseDown");
                }
            }
            else if (held != null && releasing)
            {
                var target = held;
                held = null;
                SendAll(target, "OnMouseUp");
            }
            else if (held != null && Touchable(held)) SendAll(held, "OnMouseDrag");
            pressing = null;
            releasing = false;
            var button = clicking == null ? null : GameObject.Find(clicking)?.GetComponent<Button>();
            clicking = null;
            if (button == null || !InView(button.gameObject)) return;
            clicked = true;
            try { button.onClick.Invoke(); }
            catch (Exception e) { Error(button.name + " click", e); }
        }

        static bool Touchable(GameObject o) => o.activeInHierarchy
            && (o.GetComponent<BoxCollider>()?.enabled == true || o.GetComponent<BoxCollider2D>()?.enabled == true);

        /// <summary>A finger reaches only what is on the screen.</summary>
        static bool InView(GameObject o)
        {
            var p = Camera.main.WorldToScreenPoint(o.transform.position);
            return p.x >= 0 && p.x <= Camera.Width && p.y >= 0 && p.y <= Camera.Height;
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Alive(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        internal static T Live<T>() where T : class =>
            objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

        static void SendAll(GameObject target, string method)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, method);
        }

        /// <summary>Calls a script's callback by name, as Unity does; what it throws is printed.</summary>
        static void Send(MonoBehaviour b, string method)
        {
            try { Call(b, method); }
            catch (Exception e) { Error(b.GetType().Name + "." + method + " on " + b.name, e); }
        }

        internal static object Call(MonoBehaviour b, string method)
        {
            var key = (b.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { return info?.Invoke(b, null); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a coroutine to its next yield and schedules the one after.</summary>
        internal static void Step(Routine routine)
        {
            routines.Remove(routine);
            try
            {
                if (!routine.body.MoveNext()) return;
            }
            catch (Exception e)
            {
                Error(routine.owner.GetType().Name + " coroutine on " + routine.owner.name, e);
                return;
            }
            routine.due = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : FrameTime);
            routines.Add(routine);
        }

        internal static void Keep(Object target) => (target as GameObject ?? ((Component)target).gameObject).kept = true;

        internal static void Destroy(Object target)
        {
            target.destroyed = true;
            if (target is GameObject o)
            {
                objects.Remove(o);
                foreach (var c in o.components) c.destroyed = true;
                if (held == o) held = null;
            }
            else ((Component)target).gameObject.components.Remove((Component)target);
            invokes.RemoveAll(i => i.owner.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
        }

        static void Error(string where, Exception e) => Print("error in " + where + ": " + e.GetType().Name + ": " + e.Message);

        /// <summary>
        /// One line of what a player would hear or see. A frame's lines are written at its end, identical
        /// lines in a row folded with a count, and a run of frames that print the same is folded too.
        /// </summary>
        public static void Print(string line) => pending.Add(line);

        /// <summary>Writes what is waiting and ends a run of repeated frames.</summary>
        public static void Flush()
        {
            EndBlock();
            EndRun();
        }

        static void EndBlock()
        {
            var block = new List<string>();
            for (int i = 0, n; i < pending.Count; i += n)
            {
                for (n = 1; i + n < pending.Count && pending[i + n] == pending[i]; n++) { }
                block.Add(n > 1 ? pending[i] + " (x" + n + ")" : pending[i]);
            }
            pending.Clear();
            if (block.Count > 0 && lastBlock != null && block.SequenceEqual(lastBlock)) { repeats++; return; }
            EndRun();
            foreach (var line in block) output.WriteLine(line);
            lastBlock = block.Count > 0 ? block : null;
        }

        static void EndRun()
        {
            if (repeats > 0) output.WriteLine("(the same again on " + repeats + " more frame" + (repeats > 1 ? "s)" : ")"));
            repeats = 0;
            lastBlock = null;
        }
    }
}
