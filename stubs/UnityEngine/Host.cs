// Stand-in for the Unity engine (not Unity itself): the engine's loop and the player's hands. The host
// (the example program or a test) registers the scene builders, loads a level, gives input and runs frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using AppodealAds.Unity.Api;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static readonly List<Action> later = new List<Action>();
        internal static int level = -1;
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly HashSet<KeyValuePair<BoxCollider, BoxCollider>> touching = new HashSet<KeyValuePair<BoxCollider, BoxCollider>>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        static bool building;
        static int frame;

        /// <summary>What OnGUI drew in the last frame: label text, "[button]" and "&lt;texture name&gt;".</summary>
        public static List<string> Drawn { get; private set; } = new List<string>();

        /// <summary>Debug output, and the exceptions scripts threw.</summary>
        public static readonly List<string> Log = new List<string>();

        public static readonly List<string> Urls = new List<string>();
        public static bool Quit;

        /// <summary>Registers the code that builds a level, as its scene file would.</summary>
        public static void Scene(int index, string name, Action build)
        {
            scenes[index] = new KeyValuePair<string, Action>(name, build);
        }

        /// <summary>Loads a level now, as a launch does: the old objects go, the builder runs, then Awake.</summary>
        public static void Load(int index)
        {
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent is null) Remove(g);
            routines.Clear();
            touching.Clear();
            doomed.Clear();
            loads.Clear();
            level = -1;
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            building = true;
            try { scenes[index].Value(); }
            finally { building = false; }
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent is null) Wake(g);
        }

        /// <summary>Presses and releases a key within the next frame.</summary>
        public static void Press(KeyCode key) { Input.next.Add(key); }

        /// <summary>Clicks (or taps) the screen point within the next frame; y runs up from the bottom.</summary>
        public static void Click(float x, float y)
        {
            Input.next.Add(KeyCode.Mouse0);
            Input.nextMouse = new Vector3(x, y, 0);
        }

        /// <summary>Runs one frame of the given length, in Unity's order.</summary>
        public static void Frame(float seconds = 1f / 60)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            // The mouse position changes only on a click here, unlike Unity, where
            // Input.mousePosition follows the pointer every frame.
            Input.pressed = Input.next;
            Input.next = new HashSet<KeyCode>();
            if (Input.pressed.Contains(KeyCode.Mouse0)) Input.mousePosition = Input.nextMouse;
            foreach (Action a in Take(later)) a();

            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            // FixedUpdate runs once per frame here. Unity runs it as many times as fixed steps fit
            // into the elapsed time, which can be none.
            Each("FixedUpdate");
            // Only OnTriggerEnter is sent here and no Rigidbody is needed. Unity also sends
            // OnTriggerStay and OnTriggerExit and needs a Rigidbody on one of the pair.
            Triggers();
            Each("Update");
            foreach (Coroutine r in routines.ToArray()) Resume(r);
            Flush();
            GUI.drawn = new List<string>();
            // OnGUI is called once a frame here, while Unity calls it once per GUI event, at least
            // for layout and repaint.
            Each("OnGUI");
            Drawn = GUI.drawn;
            Flush();
            Input.pressed.Clear();

            AsyncOperation ready = loads.Find(l => l.allowSceneActivation);
            if (ready != null) Load(ready.level);
            else if (level >= 0) Load(level);
        }

        /// <summary>Clears everything between runs: objects, levels, prefs, time, input and the stand-ins' records.</summary>
        public static void Reset()
        {
            scenes.Clear();
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            loads.Clear();
            later.Clear();
            touching.Clear();
            level = -1;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
            PlayerPrefs.saved.Clear();
            QualitySettings.SetQualityLevel(0);
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Screen.width = 1920;
            Screen.height = 1080;
            Input.next.Clear();
            Input.pressed.Clear();
            Drawn = new List<string>();
            Log.Clear();
            Urls.Clear();
            Quit = false;
            Appodeal.Loaded = Appodeal.Showing = 0;
            Advertisement.ready = false;
            Advertisement.Shown.Clear();
            Advertisement.Result = ShowResult.Finished;
            UnityEngine.Analytics.Analytics.Events.Clear();
        }

        internal static bool Known(int index)
        {
            if (scenes.ContainsKey(index)) return true;
            Debug.LogError("Scene " + index + " couldn't be loaded because it has not been added to the build settings");
            return false;
        }

        internal static int IndexOf(string name)
        {
            foreach (KeyValuePair<int, KeyValuePair<string, Action>> s in scenes)
                if (s.Value.Key == name) return s.Key;
            return -1;
        }

        static List<T> Take<T>(List<T> list)
        {
            var taken = new List<T>(list);
            list.Clear();
            return taken;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components)
                    if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.isActiveAndEnabled) Send(b, message);
        }

        internal static IEnumerable<BoxCollider> Colliders()
        {
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components)
                    if (c is BoxCollider box && box.enabled && g.activeInHierarchy) yield return box;
        }

        // Each frame a collider that comes to overlap a trigger sends OnTriggerEnter to the trigger's object.
        static void Triggers()
        {
            var all = new List<BoxCollider>(Colliders());
            foreach (BoxCollider t in all)
                foreach (BoxCollider c in all)
                {
                    if (!t.isTrigger || c.gameObject == t.gameObject) continue;
                    var pair = new KeyValuePair<BoxCollider, BoxCollider>(t, c);
                    if (!t.Overlaps(c)) touching.Remove(pair);
                    else if (touching.Add(pair))
                        foreach (Component b in t.gameObject.components.ToArray())
                            if (b is MonoBehaviour m && m.isActiveAndEnabled) Send(m, "OnTriggerEnter", c);
                }
        }

        /// <summary>Calls a message by reflection whatever its access; an exception is logged and the frame goes on.</summary>
        internal static void Send(MonoBehaviour b, string message, Collider other = null)
        {
            Type type = b.GetType();
            string key = type.FullName + "." + message;
            if (!messages.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == message && candidate.GetParameters().Length <= 1) m = candidate;
                messages[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { other } : null); }
            catch (TargetInvocationException e) { Fail(e.InnerException); }
        }

        static void Fail(Exception e)
        {
            Log.Add("Exception: " + e);
            Console.Error.WriteLine(e);
        }

        internal static void Wake(GameObject g)
        {
            if (building || !g.activeInHierarchy) return;
            foreach (GameObject o in g.transform.Tree())
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour b && !b.awake && !b.destroyed && o.activeInHierarchy)
                    {
                        b.awake = true;
                        Send(b, "Awake");
                    }
        }

        internal static void Disabled(IEnumerable<Component> components)
        {
            foreach (Component c in components)
                if (c is MonoBehaviour b)
                {
                    routines.RemoveAll(r => ReferenceEquals(r.owner, b));
                    if (b.awake && b.enabled) Send(b, "OnDisable");
                }
        }

        static void Flush()
        {
            foreach (Object o in Take(doomed)) Remove(o);
        }

        /// <summary>
        /// Removal sends OnDisable but never OnDestroy, unlike Unity, which sends OnDestroy to a
        /// destroyed behaviour that had been awake.
        /// </summary>
        internal static void Remove(Object o)
        {
            if (o is GameObject g)
            {
                List<GameObject> tree = g.transform.Tree();
                foreach (GameObject x in tree)
                    if (x.activeInHierarchy) Disabled(x.components);
                if (!(g.transform.parent is null)) g.transform.parent.children.Remove(g.transform);
                foreach (GameObject x in tree)
                {
                    x.destroyed = true;
                    objects.Remove(x);
                    foreach (Component c in x.components) c.destroyed = true;
                }
            }
            else if (o is Component c && !(o is Transform))
            {
                if (c.gameObject.activeInHierarchy) Disabled(new[] { c });
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else if (!(o is Transform)) o.destroyed = true;
        }

        static void Resume(Coroutine r)
        {
            if (r.owner.destroyed) routines.Remove(r);
            else if (r.frame != frame)
            {
                r.wait -= Time.deltaTime;
                if (r.wait <= 0 && !Step(r)) routines.Remove(r);
            }
        }

        /// <summary>Runs a coroutine to its next yield; false once it ends or throws.</summary>
        internal static bool Step(Coroutine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Fail(e);
                return false;
            }
            // Any yield other than WaitForSeconds resumes on the next frame, so yielding an
            // AsyncOperation does not wait for it. Unity waits until the operation is done.
            r.wait = r.steps.Current is WaitForSeconds w ? w.seconds : 0;
            r.frame = frame;
            return true;
        }
    }
}
