// Stand-in for the Unity engine (UnityEngine): the members the game's scripts call, with Unity's
// object lifecycle, plus the scene build list and frame loop in Engine that example/ drives.
// Nothing is rendered and no physics is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Unity's truth check: false when null or destroyed.
        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour && !Engine.building)
            {
                Engine.Enable(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            if (Engine.building)
            {
                return;
            }
            if (value)
            {
                EnableBehaviours();
                return;
            }
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (behaviour.enabledNow)
                {
                    behaviour.enabledNow = false;
                    Engine.Call(behaviour, "OnDisable");
                }
            }
        }

        internal void EnableBehaviours()
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Enable(behaviour);
            }
        }

        // Calls the method by name on every behaviour of this object, whatever its access.
        public void SendMessage(string methodName, object value = null)
        {
            // A method name that no behaviour defines is passed over silently here, whereas
            // Unity's SendMessage logs an error by default when nothing receives it.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool enabledNow;
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // If the owner's object is inactive, Step ends the coroutine at once and logs nothing.
            // Unity refuses to start a coroutine on an inactive object and logs an error.
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;

        // No physics runs here, so a body at rest has nothing more to stop.
        public void Sleep()
        {
        }
    }

    public class Collider : Component
    {
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class Material : Object
    {
        public Material(string name)
        {
            this.name = name;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        // The rotation whose forward is the given direction, with the world's up kept up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = forward.normalized;
            var r = Vector3.Cross(Vector3.up, f).normalized;
            if (f.magnitude == 0 || r.magnitude == 0)
            {
                return identity;
            }
            var u = Vector3.Cross(f, r);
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

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var axis = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(axis, v) * 2;
            return v + t * q.w + Vector3.Cross(axis, t);
        }
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientSkyColor;
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }

        public static float unscaledDeltaTime { get; internal set; }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    // The player log is standard error.
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined here, unlike Unity's KeyCode, which has a value for every key, so
        /// a key command naming any other key fails to parse.
        /// </summary>
        Escape
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            // heldKeys is cleared at the end of each Frame, so a key counts as held for one frame
            // only. Unity reports a key for as long as it is physically down.
            return Engine.heldKeys.Contains(key);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // In Unity, Quit ends the player. Here it only sets a flag that Program's input loop
            // and Engine.Run check.
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Opened URL " + url);
        }

        public static void LoadLevel(int index)
        {
            Engine.pending = index;
        }
    }

    /// <summary>
    /// The engine's own part: the scene build list, loading and the frame loop.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static bool building;
        internal static int pending = -1;

        public static string sceneName { get; private set; }

        public static IReadOnlyList<GameObject> Objects => objects;

        // Adds a scene to the build list, or replaces the one of that name.
        public static void AddScene(string name, Action build)
        {
            int index = IndexOf(name);
            if (index < 0)
            {
                scenes.Add((name, build));
            }
            else
            {
                scenes[index] = (name, build);
            }
        }

        internal static int IndexOf(string name)
        {
            return scenes.FindIndex(s => s.name == name);
        }

        // Replaces the scene's objects with those the named scene builds and wakes the active ones.
        public static void Load(string name)
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            coroutines.Clear();
            pending = -1;
            sceneName = name;
            building = true;
            try
            {
                scenes[IndexOf(name)].build();
            }
            finally
            {
                building = false;
            }
            foreach (var o in objects.ToList())
            {
                if (o.activeSelf)
                {
                    o.EnableBehaviours();
                }
            }
            // The player sees a scene, and can press its buttons, only after its first frame.
            Frame();
        }

        public static void HoldKey(KeyCode key)
        {
            heldKeys.Add(key);
        }

        // As in Unity, behaviours enabled since the last frame start before its physics and updates.
        public static void StartPending()
        {
            foreach (var behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (behaviour.enabledNow && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
        }

        public static void Frame()
        {
            // Every frame lasts exactly FrameTime scaled by timeScale, where Unity measures real
            // time between frames. At a timeScale of 0.5, deltaTime is 0.01 while
            // unscaledDeltaTime stays 0.02.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.unscaledDeltaTime = FrameTime;
            var waiting = coroutines.ToList();
            StartPending();
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours)
            {
                if (behaviour.enabledNow && behaviour.started)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var coroutine in waiting.Where(coroutines.Contains))
            {
                coroutine.wait -= Time.deltaTime;
                if (coroutine.wait <= 1e-4f)
                {
                    Step(coroutine);
                }
            }
            heldKeys.Clear();
            if (pending >= 0)
            {
                Load(scenes[pending].name);
            }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < MathF.Round(seconds / FrameTime) && !quit; i++)
            {
                Frame();
            }
        }

        internal static void Enable(MonoBehaviour behaviour)
        {
            if (behaviour.enabledNow)
            {
                return;
            }
            behaviour.enabledNow = true;
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            Call(behaviour, "OnEnable");
        }

        // Runs a coroutine to its next yield; a deactivated or destroyed owner stops it.
        internal static void Step(Coroutine coroutine)
        {
            var owner = coroutine.owner.gameObject;
            if (owner.destroyed || !owner.activeSelf || !coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.wait = coroutine.routine.Current is WaitForSeconds w ? w.seconds : 0;
        }

        // As in Unity, a script's exception is logged and the frame goes on.
        internal static void Call(MonoBehaviour behaviour, string methodName, object value = null)
        {
            var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
