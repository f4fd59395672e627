// Stand-in for the Unity engine (not Unity): the host's side. It runs frames (Awake, Start, Update,
// OnDestroy found by name), completes scene loads and destroys at the end of a frame, and prints what
// a person would see or hear: [scene], [sound], [url], [ad] and [share] lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<Transform> Roots = new List<Transform>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly List<AudioSource> played = new List<AudioSource>();
        private static string sceneToLoad;

        /// <summary>The builders of the scenes, by name; a load matches the name ignoring case.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Script execution order: a type with a lower number starts and updates first (default 0).</summary>
        public static readonly Dictionary<Type, int> Order = new Dictionary<Type, int>();

        public static string SceneName { get; private set; } = "";

        /// <summary>Prints what a person would see or hear, one line each.</summary>
        public static void Say(string line)
        {
            Console.WriteLine(line);
        }

        public static IEnumerable<Transform> All()
        {
            return Roots.ToList().SelectMany(Tree);
        }

        private static IEnumerable<Transform> Tree(Transform t)
        {
            return new[] { t }.Concat(t.children.ToList().SelectMany(Tree));
        }

        public static void LoadScene(string name)
        {
            sceneToLoad = name;
        }

        /// <summary>Sets what Input shows for the next frame.</summary>
        public static void Mouse(Vector3 position, bool down, bool up)
        {
            Input.mousePosition = position;
            Input.down = down;
            Input.up = up;
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null)
                toDestroy.Add(obj);
        }

        internal static void Played(AudioSource source)
        {
            played.Add(source);
        }

        /// <summary>One frame: first-time AudioSources play on awake, then Start, then Update, then the end of the frame.</summary>
        public static void Frame()
        {
            List<Component> live = All().Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.ToList())
                .OrderBy(c => Order.TryGetValue(c.GetType(), out int n) ? n : 0).ToList();
            foreach (AudioSource source in live.OfType<AudioSource>().Where(a => !a.awoken))
            {
                source.awoken = true;
                if (source.playOnAwake)
                    source.Play();
            }
            foreach (MonoBehaviour behaviour in live.OfType<MonoBehaviour>())
            {
                if (Runs(behaviour) && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in live.OfType<MonoBehaviour>())
            {
                if (Runs(behaviour) && behaviour.started)
                    Call(behaviour, "Update");
            }
            EndOfFrame();
        }

        private static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        private static void EndOfFrame()
        {
            foreach (AudioSource source in played.Where(a => !a.mute))
                Say("[sound] " + source.name);
            played.Clear();
            Input.down = Input.up = false;
            while (toDestroy.Count > 0)
            {
                Object obj = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(obj);
            }
            if (sceneToLoad == null)
                return;
            string name = Scenes.Keys.FirstOrDefault(k => string.Equals(k, sceneToLoad, StringComparison.OrdinalIgnoreCase));
            sceneToLoad = null;
            if (name == null)
                return;
            foreach (Transform root in Roots.Where(r => !r.gameObject.keep).ToList())
                DestroyNow(root.gameObject);
            SceneName = name;
            Say("[scene] " + name);
            Scenes[name]();
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList())
                    DestroyNow(child.gameObject);
                foreach (Component component in go.components.ToList())
                    DestroyNow(component);
                go.transform.parent?.children.Remove(go.transform);
                Roots.Remove(go.transform);
                go.destroyed = true;
                return;
            }
            var c = (Component)obj;
            if (c is MonoBehaviour)
                Call(c, "OnDestroy");
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        /// <summary>Calls a script's message method by name, public or private, as Unity does; an exception is logged.</summary>
        public static void Call(Component target, string method)
        {
            for (Type type = target.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (info != null)
                {
                    Run(() => info.Invoke(target, null));
                    return;
                }
            }
        }

        /// <summary>Runs a script's code; an exception is logged and the frame goes on, as in Unity.</summary>
        public static void Run(Action action)
        {
            try
            {
                action?.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogException(e is TargetInvocationException t ? t.InnerException : e);
            }
        }
    }
}
