// Stand-in for the Unity engine (namespace UnityEngine): only the types and members that the game's
// scripts call, behaving as the rules in PLAN.md say. Not Unity's code; Engine.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Stubs;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Takes effect at the end of the frame; Destroy(null) does nothing.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.doomed.Add(obj);
        }

        /// <summary>Keeps the object (or the component's object) through screen loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        /// <summary>An engine or plug-in component that is missing is made (the scene would hold it); a
        /// missing game script gives null.</summary>
        public T GetComponent<T>() where T : Component
        {
            T found = components.OfType<T>().FirstOrDefault();
            // Unity's GetComponent gives null for any missing component and never adds one.
            if (found == null && typeof(T).Assembly == typeof(GameObject).Assembly && !typeof(T).IsAbstract)
                found = (T)Add(typeof(T));
            return found;
        }

        public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

        internal Component Add(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => need.type.IsInstanceOfType(c))) Add(need.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour mb) Engine.Call(mb, "Awake", null);
            return component;
        }

        /// <summary>The active object of that name, children included; null when only inactive ones
        /// exist; made at the origin when the screen holds none at all.</summary>
        public static GameObject Find(string name)
        {
            var named = Engine.objects.Where(o => o.name == name).ToList();
            // Unity's GameObject.Find gives null when no object has the name.
            if (named.Count == 0) return new GameObject(name);
            return named.FirstOrDefault(o => o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) => Engine.Call(this, methodName, null);
    }

    public sealed class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Vector3 rotation;
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            // The parent's position is added as is; Unity's world position also applies the
            // parent's rotation and scale.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
        public Transform GetChild(int index) => children[index];
        public void Translate(float x, float y, float z) => localPosition = localPosition + new Vector3(x, y, z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        /// <summary>
        /// The rect and pivot are ignored here and only the texture's name is kept, while Unity
        /// builds the sprite from that region of the texture.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name };
    }

    public sealed class Camera : Behaviour
    {
        /// <summary>
        /// A fixed value in this stub, where Unity works the aspect out from the screen size.
        /// </summary>
        public float aspect = 1.5f;
        internal const float PixelsPerUnit = 100;

        /// <summary>
        /// This finds the object named "Main Camera"; Unity's Camera.main finds the first enabled
        /// camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.Lookup("Main Camera")?.GetComponent<Camera>();

        /// <summary>PixelsPerUnit pixels to a scene unit around the camera's position.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point) => transform.position + new Vector3(point.x / PixelsPerUnit, point.y / PixelsPerUnit, point.z);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public enum ScreenOrientation { Landscape, LandscapeLeft }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static bool fullScreen;
    }

    public static class Cursor
    {
        public static bool visible;
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    /// <summary>
    /// Empty in this stub, unlike Unity's Random, which offers Range, value and more.
    /// </summary>
    public static class Random
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log " + message);
    }

    public static class Application
    {
        public static string identifier => "com.example.popcornfarm";

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingScreen = index;

        /// <summary>
        /// This prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("url " + url + " opens");

        public static void Quit()
        {
            Engine.Print("the game quits");
            Engine.quit = true;
        }
    }

    /// <summary>Ints kept in a small file of key=value lines whose path the host gives; in memory
    /// without one.</summary>
    public static class PlayerPrefs
    {
        internal static string path;
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        internal static void Load(string file)
        {
            path = file;
            values.Clear();
            if (file == null || !File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.LastIndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
            }
        }

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (path == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            // Every SetInt rewrites the whole file at once, while Unity writes prefs to disk on
            // PlayerPrefs.Save or when the application quits.
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print("sound " + gameObject.name + " plays");
        }

        public void Stop()
        {
            if (isPlaying) Engine.Print("sound " + gameObject.name + " stops");
            isPlaying = false;
        }
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print("particles " + gameObject.name + " play");
        }

        public void Stop()
        {
            if (isPlaying) Engine.Print("particles " + gameObject.name + " stop");
            isPlaying = false;
        }
    }

    public class Renderer : Behaviour
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public sealed class MeshRenderer : Renderer
    {
    }

    public class Collider : Behaviour
    {
    }

    public sealed class BoxCollider : Collider
    {
    }

    /// <summary>Plays its clip while enabled; where the scene gives the clip a length and an end
    /// event, the event's message goes once to the target when the time played reaches the length.</summary>
    public sealed class Animator : Behaviour
    {
        internal float length, played;
        internal string endEvent;
        internal GameObject eventTarget;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}

namespace UnityEngine.UI
{
    public sealed class Image : Behaviour
    {
        public Sprite sprite;
    }
}
