// Stand-in for the Unity engine (not Unity itself): values, the placeholder components, camera and input.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public int sortingOrder { get; set; }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>There are no clips here: a sound plays until it is stopped.</summary>
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Engine.Print("sound " + name + " played"); }
        public void Stop() { isPlaying = false; Engine.Print("sound " + name + " stopped"); }
    }

    public class ParticleSystem : Component
    {
        bool playing;
        public void Play() { if (!playing) Engine.Print("particles " + name + " played"); playing = true; }
        public void Stop() { if (playing) Engine.Print("particles " + name + " stopped"); playing = false; }
    }

    public class Animator : Behaviour { }
    public class BoxCollider : Behaviour { }
    public class BoxCollider2D : Behaviour { }

    /// <summary>Orthographic, size 3.2, 960 x 640 pixels.</summary>
    public class Camera : Behaviour
    {
        const float Size = 3.2f;
        internal const float Width = 960, Height = 640;
        /// <summary>
        /// This stub takes the first camera on any active object, whatever its tag or enabled
        /// state; Unity takes the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.Live<Camera>();
        public float aspect { get; set; } = Width / Height;

        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + new Vector3(
            (p.x / Width - 0.5f) * 2 * Size * aspect, (p.y / Height - 0.5f) * 2 * Size, p.z);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var d = p - transform.position;
            return new Vector3((d.x / (2 * Size * aspect) + 0.5f) * Width, (d.y / (2 * Size) + 0.5f) * Height, d.z);
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.loadRequest = name;
        public static void OpenURL(string url) => Engine.Print("url opened: " + url);
    }
}
