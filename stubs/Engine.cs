// Stand-in for the Unity engine's player loop: the screens, the frames of 1/30 s, coroutines, tweens,
// messages and the person's input, as PLAN.md's rules say. The console player drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Stubs
{
    /// <summary>A running coroutine and what it waits for.</summary>
    internal sealed class Routine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal int frame;
        internal float wakeAt;
    }

    /// <summary>A change drawn linearly over scaled time: iTween's and DOTween's stand-ins make these.</summary>
    internal sealed class Tween
    {
        internal GameObject target;
        internal string kind;
        internal float delay, duration, elapsed;
        internal bool begun, loop, pingPong;
        internal Action begin, done;
        internal Action<float> apply;

        /// <summary>The point a fraction f of the way from a to b.</summary>
        internal static Vector3 Lerp(Vector3 a, Vector3 b, float f) =>
            new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
    }

    public static class Engine
    {
        public const float FrameLength = 1f / 30;
        public static TextWriter Out = Console.Out;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Tween> tweens = new List<Tween>();
        internal static int? pendingScreen;
        internal static bool quit;
        internal static int frame;
        internal static GameObject held;
        static Action<int> buildScreen;

        public static bool Quit => quit;

        /// <summary>Starts afresh: prefs from the file (none: in memory), the screen built by the host,
        /// and its first frame run.</summary>
        public static void Start(string prefsPath, Action<int> build, int screen)
        {
            objects.Clear(); doomed.Clear(); routines.Clear(); tweens.Clear();
            Input.keys.Clear();
            pendingScreen = null; quit = false; frame = 0; held = null;
            Time.time = 0; Time.timeScale = 1;
            PlayerPrefs.Load(prefsPath);
            EasyMobile.RuntimeManager.initialized = false;
            UnityEngine.Advertisements.Advertisement.ready = false;
            buildScreen = build;
            pendingScreen = screen;
            EndFrame();
            Frame();
        }

        public static void Print(string line) =>
            Out.WriteLine(Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " " + line);

        /// <summary>An object of that name without making one: the active one, else any.</summary>
        public static GameObject Lookup(string name) =>
            objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? objects.FirstOrDefault(o => o.name == name);

        public static void Frame()
        {
            frame++;
            // Each frame advances exactly 1/30 s times timeScale, unlike Unity, whose deltaTime
            // follows the real time each frame took.
            Time.deltaTime = FrameLength * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour mb in Behaviours().Where(b => !b.started).ToList())
            {
                mb.started = true;
                Call(mb, "Start", null);
            }
            foreach (MonoBehaviour mb in Behaviours().Where(b => b.started).ToList()) Call(mb, "Update", null);
            foreach (Routine r in routines.ToList())
                if (r.frame < frame && Time.time >= r.wakeAt - 1e-4f && routines.Remove(r)) Step(r);
            foreach (Tween t in tweens.ToList()) Advance(t);
            foreach (GameObject go in objects.Where(o => o.activeInHierarchy).ToList())
                foreach (Animator a in go.components.OfType<Animator>().Where(a => a.enabled && a.length > 0 && a.played < a.length).ToList())
                {
                    a.played += Time.deltaTime;
                    if (a.played < a.length - 1e-4f) continue;
                    a.played = a.length;
                    Send(a.eventTarget, a.endEvent, null, false);
                }
            Input.keys.Clear();
            EndFrame();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed);

        static void EndFrame()
        {
            foreach (Object obj in doomed.ToList())
            {
                if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
                else if (obj is GameObject go) Remove(go);
            }
            doomed.Clear();
            if (pendingScreen is int n)
            {
                pendingScreen = null;
                foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Remove(go);
                buildScreen(n);
                Print("screen " + n + " loaded");
            }
            routines.RemoveAll(r => r.owner.destroyed || r.owner.gameObject.destroyed);
            tweens.RemoveAll(t => t.target.destroyed);
        }

        static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (AudioSource sound in go.components.OfType<AudioSource>()) sound.Stop();
            go.transform.parent = null;
            objects.Remove(go);
            if (held == go) held = null;
        }

        /// <summary>Calls the method (any access) with no argument or the one value; one that returns
        /// IEnumerator runs as a coroutine. Gives whether the behaviour has it.</summary>
        internal static bool Call(MonoBehaviour mb, string method, object value)
        {
            MethodInfo m = null;
            for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Print("exception " + e.InnerException.GetType().Name + " in " + mb.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
            return true;
        }

        /// <summary>SendMessage: the method on every script of the object; an error line when a script's
        /// message finds no receiver.</summary>
        internal static void Send(GameObject go, string method, object value, bool fromEngine)
        {
            bool received = false;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().Where(b => !fromEngine || b.enabled).ToList())
                received |= Call(mb, method, value);
            if (!received && !fromEngine) Print("error: SendMessage " + method + " has no receiver on " + go.name);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner };
            r.stack.Push(routine);
            Step(r);
        }

        /// <summary>Runs up to the next yield: null waits a frame, WaitForSeconds scaled time.</summary>
        static void Step(Routine r)
        {
            while (r.stack.Count > 0)
            {
                bool more;
                try { more = r.stack.Peek().MoveNext(); }
                catch (Exception e)
                {
                    Print("exception " + e.GetType().Name + " in " + r.owner.GetType().Name + ": " + e.Message);
                    return;
                }
                if (!more) { r.stack.Pop(); continue; }
                object current = r.stack.Peek().Current;
                if (current is IEnumerator nested) { r.stack.Push(nested); continue; }
                r.frame = frame;
                r.wakeAt = current is WaitForSeconds w ? Time.time + w.seconds : 0;
                if (r.owner.gameObject.activeInHierarchy) routines.Add(r);
                return;
            }
        }

        internal static void AddTween(Tween t)
        {
            if (t.kind != null) tweens.RemoveAll(x => x.target == t.target && x.kind == t.kind);
            tweens.Add(t);
        }

        static void Advance(Tween t)
        {
            if (!t.target.activeInHierarchy || !tweens.Contains(t)) return;
            float dt = Time.deltaTime;
            if (t.delay > 0)
            {
                t.delay -= dt;
                if (t.delay > 0) return;
                dt = -t.delay;
            }
            if (!t.begun) { t.begun = true; t.begin?.Invoke(); }
            t.elapsed += dt;
            float phase = t.duration <= 0 ? 1 : t.elapsed / t.duration;
            if (!t.loop && !t.pingPong)
            {
                if (phase < 1 - 1e-4f) { t.apply(phase); return; }
                t.apply(1);
                tweens.Remove(t);
                t.done?.Invoke();
                return;
            }
            int cycle = (int)Math.Floor(phase);
            float part = phase - cycle;
            t.apply(t.pingPong && cycle % 2 == 1 ? 1 - part : part);
        }

        static Vector3 Pixels(Vector3 world)
        {
            Vector3 camera = Camera.main.transform.position;
            return new Vector3((world.x - camera.x) * Camera.PixelsPerUnit, (world.y - camera.y) * Camera.PixelsPerUnit, 0);
        }

        /// <summary>Active, its BoxCollider (if any) on, and within the camera's view.</summary>
        static bool Reachable(GameObject go)
        {
            Camera camera = Camera.main;
            Vector3 p = go.transform.position, c = camera.transform.position;
            BoxCollider box = go.components.OfType<BoxCollider>().FirstOrDefault();
            return go.activeInHierarchy && (box == null || box.enabled)
                && Math.Abs(p.x - c.x) <= 5 * camera.aspect + 1e-4f && Math.Abs(p.y - c.y) <= 5 + 1e-4f;
        }

        /// <summary>A finger goes down on the object at the world point; false when it can't take it.</summary>
        public static bool Press(GameObject go, Vector3 point)
        {
            // An object with no BoxCollider can take a press here and only range is checked,
            // unlike Unity, whose OnMouseDown needs a collider under the pointer.
            if (!Reachable(go)) return false;
            held = go;
            Input.mousePosition = Pixels(point);
            Send(go, "OnMouseDown", null, true);
            return true;
        }

        public static bool Drag(Vector3 point)
        {
            if (held == null) return false;
            Input.mousePosition = Pixels(point);
            if (!Reachable(held)) return false;
            // OnMouseDrag is sent once per move and withheld when the object is out of reach,
            // unlike Unity, which sends it every frame while the button is held.
            Send(held, "OnMouseDrag", null, true);
            return true;
        }

        public static bool Release(Vector3? point)
        {
            GameObject go = held;
            held = null;
            if (go == null) return false;
            if (point is Vector3 p) Input.mousePosition = Pixels(p);
            // OnMouseUp is withheld when the object is out of reach, unlike Unity, which sends it
            // on release even away from the collider.
            if (!Reachable(go)) return false;
            Send(go, "OnMouseUp", null, true);
            return true;
        }

        /// <summary>The physics engine's report of a contact between two active objects whose
        /// BoxColliders are on.</summary>
        public static bool Touch(GameObject a, GameObject b)
        {
            BoxCollider ca = a.GetComponent<BoxCollider>(), cb = b.GetComponent<BoxCollider>();
            if (!a.activeInHierarchy || !b.activeInHierarchy || !ca.enabled || !cb.enabled) return false;
            // OnTriggerEnter goes to both objects whenever asked, with no overlap, Rigidbody or
            // isTrigger check, unlike Unity's physics, which reports only real overlaps that meet
            // those rules.
            Send(a, "OnTriggerEnter", cb, true);
            Send(b, "OnTriggerEnter", ca, true);
            return true;
        }

        public static void Key(KeyCode key) => Input.keys.Add(key);
    }
}
