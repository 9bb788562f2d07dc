// Stand-in for the Unity engine, which no registry serves and which is not rebuilt here. It holds
// only the members that src/, the console host in example/ and the tests call: objects, components
// and MonoBehaviour messages, frames, scaled time, coroutines, scene loads and PlayerPrefs. There is
// no rendering, physics simulation or sound output; sounds, addresses and quits are written as
// lines. The host fills the scene registry (Engine.Register) and drives the frames (Engine.Step).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // False for null or destroyed objects, as `if (!obj)` expects.
        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

        // Done at the end of the frame in which t seconds of scaled time have passed.
        public static void Destroy(Object obj, float t = 0)
        {
            // Only GameObjects are queued in this stub; a component passed here stays in place,
            // whereas Unity would remove that component.
            if (obj is GameObject go) Engine.destroys.Add((go, Time.time + t));
        }

        // An active copy of the object and its components, placed in the scene.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // This stub copies only the object's own components, member by member, without its
            // children, unlike Unity, which copies the whole hierarchy. The original must be a
            // GameObject here.
            var from = original as GameObject;
            var go = new GameObject(from.name + "(Clone)") { tag = from.tag };
            foreach (var c in from.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = go;
                if (copy is Behaviour b) b.live = b.started = false;
                go.components.Add(copy);
            }
            go.transform.position = position;
            go.transform.rotation = rotation;
            Engine.Refresh();
            return go as T;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Refresh();
        }

        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // A RectTransform takes the place of the Transform, as in Unity.
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            if (c is Transform t)
            {
                if (transform != null)
                {
                    t.parent = transform.parent;
                    t.position = transform.position;
                    components.Remove(transform);
                }
                transform = t;
            }
            components.Add(c);
            Engine.Refresh();
            return c;
        }

        // Calls the method, private ones included, on every MonoBehaviour of this object.
        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently in this stub, unlike Unity, whose
            // default SendMessage logs an error when nothing receives it.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, methodName, value);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool live, started;
        internal bool running => on && !destroyed && gameObject.activeInHierarchy;

        public bool enabled
        {
            get => on;
            set { on = value; Engine.Refresh(); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// This stub returns nothing, where Unity returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
        public static void print(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // The frames, scene loads and message sending that the Unity player does.
    public static class Engine
    {
        public const float frame = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        internal static object pending;
        internal static readonly List<(GameObject obj, float time)> destroys = new List<(GameObject, float)>();
        internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<object, (string name, Action build)> scenes = new Dictionary<object, (string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int frames;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator it;
            public float until;
            public int frame;
        }

        public static void Register(int index, string name, Action build) => scenes[index] = scenes[name] = (name, build);

        // Destroys the scene's objects and runs the builder of the scene named or numbered.
        public static void Load(object which)
        {
            var (name, build) = scenes[which];
            Console.WriteLine("scene: " + name);
            foreach (var o in objects.ToList()) if (!o.destroyed) Kill(o);
            routines.Clear();
            invokes.Clear();
            destroys.Clear();
            scene = name;
            building = true;
            build();
            building = false;
            Refresh();
        }

        // One frame: Start, input, Start for what the input turned on, Update, coroutines, invokes, destroys, then a pending scene load.
        public static void Step(float seconds, Action input = null)
        {
            frames++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            // This stub never sends Awake, FixedUpdate or LateUpdate to scripts, unlike the Unity
            // player.
            Start();
            if (input != null)
            {
                Try(input);
                Start();
            }
            foreach (var b in Behaviours().ToList()) if (b is MonoBehaviour && b.started && b.running) Send(b, "Update");
            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frames && Due(r.until)) Advance(r);
            }
            foreach (var i in invokes.ToList())
                if (Due(i.time))
                {
                    invokes.Remove(i);
                    if (!i.owner.destroyed) Send(i.owner, i.method);
                }
            foreach (var d in destroys.ToList())
                if (Due(d.time))
                {
                    destroys.Remove(d);
                    if (!d.obj.destroyed) Kill(d.obj);
                }
            if (pending != null)
            {
                var p = pending;
                pending = null;
                Load(p);
            }
        }

        // Frames of 0.02 s that add up to a wait end it, float rounding aside.
        static bool Due(float time) => Time.time + 0.001f >= time;

        // Start for each behaviour that is running and has not started, those that these start included.
        static void Start()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (var b in Behaviours().ToList())
                    if (b is MonoBehaviour && !b.started && b.running)
                    {
                        b.started = again = true;
                        Send(b, "Start");
                    }
            }
        }

        // A key goes down on one frame and up on the next.
        public static void Key(KeyCode key)
        {
            Input.down = key;
            Step(frame);
            Input.down = null;
            Input.up = key;
            Step(frame);
            Input.up = null;
        }

        internal static void Run(MonoBehaviour owner, IEnumerator it)
        {
            var r = new Routine { owner = owner, it = it };
            routines.Add(r);
            Advance(r);
        }

        static void Advance(Routine r)
        {
            bool more = false;
            Try(() => more = r.it.MoveNext());
            if (!more) { routines.Remove(r); return; }
            r.until = Time.time + (r.it.Current is WaitForSeconds w ? w.seconds : 0);
            r.frame = frames;
        }

        // Sends OnEnable or OnDisable where a behaviour's state in the hierarchy has changed.
        internal static void Refresh()
        {
            if (building) return;
            foreach (var b in Behaviours().ToList())
            {
                bool want = b.running;
                if (want == b.live) continue;
                b.live = want;
                Send(b, want ? "OnEnable" : "OnDisable");
            }
        }

        internal static void Send(Component c, string name, object arg = null)
        {
            var key = (c.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Try(() => m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }));
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        static void Try(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine("exception: " + inner.GetType().Name + ": " + inner.Message);
            }
        }

        static IEnumerable<Behaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<Behaviour>());

        // The object and everything under it leave the scene.
        static void Kill(GameObject go)
        {
            foreach (var o in objects.Where(o => Under(o.transform, go)).ToList())
            {
                foreach (var c in o.components)
                {
                    c.destroyed = true;
                    if (c is Behaviour b && b.live)
                    {
                        b.live = false;
                        Send(b, "OnDisable");
                    }
                }
                o.destroyed = true;
                objects.Remove(o);
            }
        }

        static bool Under(Transform t, GameObject go) => t != null && (t.gameObject == go || Under(t.parent, go));
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>
    /// This enum has only Escape, while Unity's KeyCode has a member for every key.
    /// </summary>
    public enum KeyCode { Escape }
    public enum Space { World, Self }

    public static class Input
    {
        internal static KeyCode? down, up;
        /// <summary>
        /// Only one key can be down or up at a time in this stub, unlike Unity, which tracks every
        /// key.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => down == key;
        public static bool GetKeyUp(KeyCode key) => up == key;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            Console.WriteLine("quit");
            quitting?.Invoke();
        }

        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
        public static void LoadLevel(int index) => Engine.pending = index;
    }

    // Kept in memory and, once Open names a file, in that plain key=value file.
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
        static string file;

        public static IEnumerable<KeyValuePair<string, int>> All => values;

        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(path))
                foreach (var pair in File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2))
                    values[pair[0]] = int.Parse(pair[1]);
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;

        /// <summary>
        /// Each SetInt rewrites the whole file in this stub, whereas Unity writes to disk on
        /// PlayerPrefs.Save or on quit. Only int values are kept here.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Save()
        {
            if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    // Playing is a line naming the clip, written when the source is enabled.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        void OnEnable() => Play(clip);

        /// <summary>
        /// The position is ignored in this stub; Unity plays the clip from a temporary source at
        /// that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Play(clip);

        static void Play(AudioClip clip)
        {
            if (clip != null && !AudioListener.pause) Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collision(GameObject gameObject) => this.gameObject = gameObject;
        public GameObject gameObject { get; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Animation : Behaviour
    {
        string playing;

        /// <summary>
        /// Play here always returns true, and IsPlaying stays true for that name until the next
        /// Play. Unity returns false for a clip it lacks and stops playing when the clip ends.
        /// </summary>
        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name) => playing == name;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Canvas : Behaviour { }

    public class Transform : Component
    {
        /// <summary>
        /// This stub stores position as a plain world value, so moving a parent does not move its
        /// children, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        Transform up;

        public Transform parent
        {
            get => up;
            set { up = value; Engine.Refresh(); }
        }

        public void LookAt(Transform target)
        {
            var f = target.position - position;
            if (f.magnitude > 0) rotation = Quaternion.LookRotation(f);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            var q = Quaternion.Euler(xAngle, yAngle, zAngle);
            rotation = relativeTo == Space.World ? q * rotation : rotation * q;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        // Bottom-left, top-left, top-right, bottom-right, around the pivot.
        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            float x0 = -pivot.x * sizeDelta.x, y0 = -pivot.y * sizeDelta.y, x1 = x0 + sizeDelta.x, y1 = y0 + sizeDelta.y;
            fourCornersArray[0] = new Vector3(x0, y0, 0);
            fourCornersArray[1] = new Vector3(x0, y1, 0);
            fourCornersArray[2] = new Vector3(x1, y1, 0);
            fourCornersArray[3] = new Vector3(x1, y0, 0);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            return d.magnitude <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / d.magnitude);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        // Degrees, applied about z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) => Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            float h = degrees * MathF.PI / 360, s = MathF.Sin(h);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(h));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1, wa = 1 - t, wb = t;
            dot *= sign;
            if (dot < 0.9995f)
            {
                float angle = MathF.Acos(dot), s = MathF.Sin(angle);
                wa = MathF.Sin((1 - t) * angle) / s;
                wb = MathF.Sin(t * angle) / s;
            }
            wb *= sign;
            var q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
            float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        // The rotation that turns +z toward forward, keeping +y up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = forward * (1 / forward.magnitude);
            var r = new Vector3(f.z, 0, -f.x);
            r = r.magnitude > 0 ? r * (1 / r.magnitude) : new Vector3(1, 0, 0);
            var u = new Vector3(f.y * r.z - f.z * r.y, f.z * r.x - f.x * r.z, f.x * r.y - f.y * r.x);
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                float s = MathF.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                float s = MathF.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                float s = MathF.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            float t = MathF.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
        public static Color cyan => new Color(0, 1, 1);
        public static Color grey => new Color(0.5f, 0.5f, 0.5f);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.WriteLine("error: " + message);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic { }

    public class Slider : Behaviour
    {
        /// <summary>
        /// This stub does not clamp value to maxValue and has no minValue, unlike Unity's Slider.
        /// </summary>
        public float value;
        public float maxValue = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}
