// Stand-in for the Unity engine (UnityEngine), which is the game's host and is not rebuilt here: only
// the members that the game's scripts call, plus Engine, the host's side that example/ drives
// (registered scenes, frames, Invoke timers, the objects alive). Nothing is rendered or simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies original with its children and components into the scene at position.
        /// References between the copied parts point at the copies, as in Unity.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Engine.Copy((GameObject)original, null, new Dictionary<Object, Object>());
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            if (copy.activeInHierarchy)
                Engine.Enable(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.Remove(gameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Collider : Component { }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls methodName after time seconds of game time, unless the object is destroyed by then.</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + time, this, methodName));
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        /// <summary>Set by the host on an asset that Instantiate copies: it is no scene object.</summary>
        public bool isPrefab;
        internal readonly List<GameObject> children = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            (parent?.children ?? Engine.roots).Add(this);
            transform = AddComponent<Transform>();
        }

        public GameObject parent { get; }
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && !destroyed && (parent == null || parent.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Turning an object on sends OnEnable to it and to its active children.</summary>
        public void SetActive(bool value)
        {
            var was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy && !Engine.building && Engine.InScene(this))
                Engine.Enable(this);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToList())
                Engine.Call(component, methodName, value);
        }

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);

        public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(g => g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(g => g.tag == tag).ToArray();
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();

        /// <summary>Every key saved, for the host's printout.</summary>
        public static IEnumerable<KeyValuePair<string, int>> All => ints;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("  log: " + message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        /// <summary>The named scene replaces the current one at the next frame.</summary>
        public static void LoadLevel(string name) => Engine.pending = name;
    }

    /// <summary>
    /// The host's side: scenes registered by name, the frame loop and the live objects. A scene is
    /// built whole before its objects get OnEnable; Start runs once, before an object's first Update
    /// and only while it is active; the messages reach private methods by their exact name.
    /// </summary>
    public static class Engine
    {
        public const double FrameTime = 0.01;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        internal static string pending;
        internal static bool building;
        internal static double time;

        public static void Register(string scene, Action build) => scenes[scene] = build;

        public static bool Has(string scene) => scenes.ContainsKey(scene);

        public static void Load(string scene)
        {
            pending = null;
            invokes.Clear();
            foreach (var root in roots.ToList())
                Remove(root);
            building = true;
            scenes[scene]();
            building = false;
            foreach (var root in roots.Where(r => !r.isPrefab && r.activeSelf).ToList())
                Enable(root);
        }

        public static void Run(double seconds)
        {
            for (var frames = (int)Math.Round(seconds / FrameTime); frames > 0; frames--)
                Frame();
        }

        public static void Frame()
        {
            if (pending != null)
                Load(pending);
            time += FrameTime * Time.timeScale;
            var behaviours = Active().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
                if (behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (var behaviour in behaviours.Where(b => b.started))
                if (behaviour.gameObject.activeInHierarchy)
                    Call(behaviour, "Update");
            foreach (var call in invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList())
                if (invokes.Remove(call) && !call.target.gameObject.destroyed)
                    Call(call.target, call.method);
        }

        /// <summary>Every object of the loaded scene, parents before children; prefabs are left out.</summary>
        public static IEnumerable<GameObject> Objects() => roots.Where(r => !r.isPrefab).ToList().SelectMany(Tree);

        public static IEnumerable<GameObject> Active() => Objects().Where(g => g.activeInHierarchy);

        /// <summary>Calls the method of that name (of any access, declared here or in a base class) with
        /// args, if the component has one; an exception is logged and the frame goes on, as in Unity.</summary>
        public static void Call(Component target, string method, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                if (found == null)
                    continue;
                try
                {
                    found.Invoke(target, args);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine($"  exception in {type.Name}.{method}: {e.InnerException}");
                }
                return;
            }
        }

        static IEnumerable<GameObject> Tree(GameObject gameObject) => new[] { gameObject }.Concat(gameObject.children.ToList().SelectMany(Tree));

        internal static bool InScene(GameObject gameObject)
        {
            while (gameObject.parent != null)
                gameObject = gameObject.parent;
            return !gameObject.isPrefab && roots.Contains(gameObject);
        }

        internal static void Enable(GameObject gameObject)
        {
            foreach (var component in gameObject.components.ToList())
                Call(component, "OnEnable");
            foreach (var child in gameObject.children.ToList())
                if (child.activeSelf)
                    Enable(child);
        }

        internal static void Remove(GameObject gameObject)
        {
            (gameObject.parent?.children ?? roots).Remove(gameObject);
            foreach (var part in Tree(gameObject))
                part.destroyed = true;
        }

        internal static GameObject Copy(GameObject original, GameObject parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name, parent) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (var component in original.components.Where(c => c != original.transform))
            {
                var clone = component.Clone();
                copy.components.Add(clone);
                copies[component] = clone;
            }
            foreach (var child in original.children)
                Copy(child, copy, copies);
            if (parent == null)
                foreach (var clone in Tree(copy).SelectMany(g => g.components))
                    for (var type = clone.GetType(); type != null; type = type.BaseType)
                        foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (field.GetValue(clone) is Object value && copies.TryGetValue(value, out var copied))
                                field.SetValue(clone, copied);
            return copy;
        }
    }
}
