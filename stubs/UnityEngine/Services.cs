// Stand-in for the Unity engine (not Unity): screen, time, input, application, saved preferences,
// resources, camera, sound and the UI, SceneManagement, Advertisements and Networking namespaces.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// A fixed size; Unity reports the real screen's.
        /// </summary>
        public static int width = 640;
        public static int height = 1136;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed, so each frame counts as a sixtieth of a second, where Unity measures the last
        /// frame.
        /// </summary>
        public static float deltaTime = 1f / 60f;
    }

    public static class Input
    {
        internal static bool down;
        internal static bool up;

        public static Vector3 mousePosition;

        /// <summary>
        /// Any button other than 0 always reads false, unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;

        public static bool GetMouseButtonUp(int button) => button == 0 && up;
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int targetFrameRate = -1;
        public static string dataPath = AppContext.BaseDirectory;
        public static string persistentDataPath = Path.GetTempPath();
        public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static void OpenURL(string url)
        {
            // Prints the address instead of opening it.
            Engine.Say("[url] " + url);
        }

        public static void LoadLevel(string name)
        {
            Engine.LoadScene(name);
        }
    }

    /// <summary>Saved integers, kept in a file of "key=value" lines when FilePath is set.</summary>
    public static class PlayerPrefs
    {
        private static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
        private static string filePath;

        public static string FilePath
        {
            get => filePath;
            set
            {
                filePath = value;
                values.Clear();
                if (File.Exists(value))
                {
                    foreach (string[] pair in File.ReadAllLines(value).Select(l => l.Split('=')).Where(p => p.Length == 2))
                        values[pair[0]] = int.Parse(pair[1]);
                }
            }
        }

        public static IEnumerable<KeyValuePair<string, int>> All => values;

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            // Values live only in memory unless FilePath is set, whereas Unity's PlayerPrefs
            // persist on their own.
            values[key] = value;
            if (filePath != null)
                File.WriteAllLines(filePath, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>Assets registered by the host under their paths; a folder path holds many.</summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object[]> assets = new Dictionary<string, Object[]>();

        public static void Register(string path, params Object[] items)
        {
            assets[path.TrimEnd('/')] = items;
            foreach (GameObject prefab in items.OfType<GameObject>())
                Engine.Roots.Remove(prefab.transform);
        }

        public static T Load<T>(string path) where T : Object
        {
            return LoadAll<T>(path).FirstOrDefault();
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return assets.TryGetValue(path.TrimEnd('/'), out Object[] items) ? items.OfType<T>().ToArray() : new T[0];
        }
    }

    /// <summary>An orthographic camera; the screen's height spans twice orthographicSize.</summary>
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// Takes the first enabled camera on an active object, where Unity picks the first one
        /// tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.All().Select(t => t.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled && c.gameObject.activeInHierarchy);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / Screen.height;
            return transform.position + new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
        }
    }

    public sealed class AudioSource : Behaviour
    {
        internal bool awoken;
        public bool mute;
        public bool loop;
        public bool playOnAwake = true;
        public float time;

        /// <summary>Heard at the end of the frame, unless muted by then.</summary>
        public void Play()
        {
            Engine.Played(this);
        }
    }

    public sealed class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public sealed class CircleCollider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    /// <summary>Reads a local file named by a file:// address; anything else gives no bytes.</summary>
    public sealed class WWW
    {
        public byte[] bytes;

        public WWW(string url)
        {
            string path = url.StartsWith("file://") ? url.Substring(7) : url;
            bytes = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public sealed class Text : Behaviour
    {
        private string value = "";

        /// <summary>Null is shown as empty text.</summary>
        public string text
        {
            get => value;
            set => this.value = value ?? "";
        }
    }

    public sealed class CanvasScaler : Behaviour
    {
        public Vector2 referenceResolution = new Vector2(800f, 600f);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The load completes at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Stand-in for the ad network's start-up: prints an [ad] line.</summary>
    public static class Advertisement
    {
        public static void Initialize(string gameId, bool testMode)
        {
            // Only prints; no ad network is started.
            Engine.Say("[ad] initialize " + gameId + (testMode ? " test" : ""));
        }
    }
}

namespace UnityEngine.Networking
{
    /// <summary>The scripts import this namespace and call nothing in it.</summary>
    public sealed class UnityWebRequest
    {
    }
}
