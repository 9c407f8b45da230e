// The host side of the stand-in for the Unity engine: the world of objects, the frame loop, the
// lifecycle calls, collisions and triggers from the host, copies of objects and the printed output.
// Written for this project; it is not the maker's code. It renders nothing and simulates no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public static class Engine {
        static readonly List<GameObject> world = new List<GameObject>();
        static int nextOrder;
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static bool building, makingTemplate, inFrame;
        internal static string pendingScene;
        internal static string activeScene = "";

        /// <summary>Builds the named scene's objects in code; set by the host.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Where everything printed goes.</summary>
        public static Action<string> Output = Console.WriteLine;

        public static void Print(string line) { Output(line); }

        /// <summary>Every live object, active or not, for the host to look at.</summary>
        public static IEnumerable<GameObject> Objects() { return World(); }

        /// <summary>A stored preference as it was stored (int, float or string), or null.</summary>
        public static object Pref(string key) { return PlayerPrefs.Raw(key); }

        public static void Reset()
        {
            foreach (GameObject go in world) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
            world.Clear();
            destroyQueue.Clear();
            pendingScene = null;
            activeScene = "";
            PlayerPrefs.DeleteAll();
            Resources.cache.Clear();
            Time.Reset();
            Input.Reset();
            Application.targetFrameRate = -1;
            // Seeds the shared generator with 1 so that each reset replays the same random
            // sequence, unlike Unity, whose random state is seeded differently on each run.
            Random.rng = new System.Random(1);
            LeanTween.Reset();
            Advertisements.Advertisement.HostReset();
            GooglePlayGames.PlayGamesPlatform.HostReset();
            AndroidNativeAudio.HostReset();
        }

        internal static void Register(GameObject go) { go.order = nextOrder++; world.Add(go); }
        internal static IEnumerable<GameObject> World() { return world.Where(g => !g.destroyed).ToList(); }

        internal static IEnumerable<Object> FindAll(Type type)
        {
            foreach (GameObject go in World())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToList())
                        if (type.IsInstanceOfType(c) && !c.destroyed) yield return c;
        }

        /// <summary>Loads a scene: at once from the host, at the end of the frame from a script.</summary>
        internal static void LoadScene(string name)
        {
            pendingScene = name;
            if (!inFrame) DoLoad();
        }

        static void DoLoad()
        {
            string name = pendingScene;
            pendingScene = null;
            // Objects that a scene change leaves behind are only marked destroyed and dropped, so
            // no OnDisable or OnDestroy runs for them here, unlike Unity, which calls both on the
            // scripts of the objects it unloads.
            foreach (GameObject go in World().Where(g => !g.transform.root.gameObject.persistent))
                go.destroyed = true;
            foreach (GameObject go in world.Where(g => g.destroyed))
                foreach (Component c in go.components) c.destroyed = true;
            world.RemoveAll(g => g.destroyed);
            activeScene = name;
            Print("scene " + name);
            int first = nextOrder;
            building = true;
            try { SceneBuilder?.Invoke(name); }
            finally { building = false; }
            foreach (GameObject go in World().Where(g => g.order >= first && g.transform.parent == null).ToList())
                Wake(go);
        }

        /// <summary>Awake, then OnEnable, for each component of an active tree that has not woken.</summary>
        internal static void Wake(GameObject root)
        {
            if (!root.activeInHierarchy) return;
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToList())
                {
                    bool wasAwake = c.awoken;
                    if (!wasAwake) { c.awoken = true; Call(c, "Awake"); }
                    if (c is Behaviour b && b.isActiveAndEnabled && !b.onEnabled) Enable(b, true);
                }
            }
        }

        internal static void Enable(Behaviour b, bool on)
        {
            b.onEnabled = on;
            Call(b, on ? "OnEnable" : "OnDisable");
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform t in go.transform.children.ToList()) Collect(t.gameObject, into);
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        public static void Frame()
        {
            inFrame = true;
            Time.Advance();
            Input.BeginFrame();
            List<Behaviour> all = FindAll(typeof(Behaviour)).Cast<Behaviour>().ToList();
            foreach (Behaviour b in all)
                if (!b.started && b.awoken && b.isActiveAndEnabled) { b.started = true; Call(b, "Start"); }
            foreach (Behaviour b in all)
                if (b.started && b.isActiveAndEnabled) Call(b, "Update");
            foreach (MonoBehaviour m in FindAll(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToList())
            {
                foreach (Coroutine c in m.coroutines.ToList()) c.Step();
                m.coroutines.RemoveAll(c => c.done);
            }
            try { LeanTween.Tick(); }
            catch (Exception e) { Print("exception in LeanTween.Tick: " + e.GetType().Name + ": " + e.Message); }
            // OnGUI runs once per frame here, after Updates, coroutines and tweens, unlike Unity,
            // which calls it one or more times per frame, once for each GUI event such as layout
            // and repaint.
            foreach (Behaviour b in FindAll(typeof(Behaviour)).Cast<Behaviour>().ToList())
                if (b.started && b.isActiveAndEnabled) Call(b, "OnGUI");
            Input.EndFrame();
            DestroyDue();
            inFrame = false;
            if (pendingScene != null) DoLoad();
        }

        static void DestroyDue()
        {
            List<Object> due = destroyQueue.Where(p => p.Value <= Time.time + 1e-6f).Select(p => p.Key).ToList();
            destroyQueue.RemoveAll(p => p.Value <= Time.time + 1e-6f);
            foreach (Object o in due)
            {
                if (o.destroyed) continue;
                if (o is GameObject go)
                {
                    List<GameObject> tree = new List<GameObject>();
                    Collect(go, tree);
                    foreach (GameObject g in tree)
                    {
                        foreach (Component c in g.components)
                        {
                            if (c is Behaviour b && b.isActiveAndEnabled) Enable(b, false);
                            if (c.awoken) Call(c, "OnDestroy");
                        }
                    }
                    foreach (GameObject g in tree)
                    {
                        g.destroyed = true;
                        foreach (Component c in g.components) c.destroyed = true;
                    }
                    go.transform.parentField?.children.Remove(go.transform);
                    world.RemoveAll(g => g.destroyed);
                }
                else if (o is Component c && !(c is Transform))
                {
                    // Destroying a component on its own runs OnDisable but never OnDestroy, unlike
                    // Unity, which also calls OnDestroy on a script that had woken.
                    if (c is Behaviour b && b.isActiveAndEnabled) Enable(b, false);
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methods[(type, name)] = m;
            return m;
        }

        /// <summary>Calls a message method on a component, printing what it throws, as Unity's console does.</summary>
        internal static void Call(Component c, string name, object arg = null)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m == null) return;
            try
            {
                object r = m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Report(c, name, e.InnerException); }
        }

        internal static void Report(Component c, string method, Exception e)
        {
            string at = (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
            Print("exception in " + c.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message + " " + at);
        }

        static void Send(GameObject go, string message, object arg)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour) Call(c, message, arg);
        }

        /// <summary>A collision between two objects at a relative speed, told to both.</summary>
        public static void Collide(GameObject a, GameObject b, float speed)
        {
            Vector3 d = (a.transform.position - b.transform.position).normalized;
            Vector3 mid = (a.transform.position + b.transform.position) / 2;
            Send(a, "OnCollisionEnter2D", new Collision2D(b, d * speed, mid, d));
            Send(b, "OnCollisionEnter2D", new Collision2D(a, -d * speed, mid, -d));
        }

        /// <summary>Two objects' triggers meeting, told to both.</summary>
        public static void Trigger(GameObject a, GameObject b)
        {
            // A disabled collider meets nothing, as in Unity.
            if (!Collider2D.Of(a).enabled || !Collider2D.Of(b).enabled) return;
            Send(a, "OnTriggerEnter2D", Collider2D.Of(b));
            Send(b, "OnTriggerEnter2D", Collider2D.Of(a));
        }

        public static void SetPointer(Vector3 screenPos, bool down) { Input.mousePosition = screenPos; Input.pendingDown = down; }
        public static void PressKey(KeyCode k) { Input.pendingKeys.Add(k); }

        /// <summary>As Unity's serializer: public and [SerializeField] strings start "", lists and arrays empty.</summary>
        internal static void SerializerDefaults(Component c)
        {
            if (!(c is MonoBehaviour)) return;
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(c, "");
                else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
            }
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly)
                            yield return f;
        }

        static IEnumerable<FieldInfo> EngineFields(Type type)
        {
            for (Type t = type; t != typeof(Component) && t != typeof(Behaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly) yield return f;
        }

        /// <summary>Instantiate: a deep copy of an object's tree, references inside it pointing at the copies.</summary>
        internal static Object Copy(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject src = original as GameObject ?? (original as Component).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(src, null, map);
            copy.name = src.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> p in map.ToList())
            {
                if (!(p.Key is Component from) || from is Transform) continue;
                Component to = (Component)p.Value;
                IEnumerable<FieldInfo> fields = from is MonoBehaviour ? Fields(from.GetType()) : EngineFields(from.GetType());
                foreach (FieldInfo f in fields) f.SetValue(to, Remap(f.GetValue(from), map));
            }
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            // While a scene is being built, the copy is not woken here; DoLoad wakes the new root
            // objects after the builder returns. Unity's Instantiate runs Awake on an active copy
            // at once instead.
            if (!building) Wake(copy);
            return original is Component oc ? map[oc] : copy;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name);
            map[src] = go;
            go.tag = src.tag;
            go.activeSelfField = src.activeSelfField;
            Transform t = go.transform, s = src.transform;
            map[s] = t;
            if (parent != null) { t.parentField = parent; parent.children.Add(t); }
            t.localPosition = s.localPosition; t.localRotation = s.localRotation; t.localScale = s.localScale;
            ((RectTransform)t).sizeDelta = ((RectTransform)s).sizeDelta;
            foreach (Component c in src.components.Skip(1))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObjectField = go;
                if (c is Behaviour cb) ((Behaviour)n).enabledField = cb.enabledField;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in s.children) CopyTree(child.gameObject, t, map);
            return go;
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : v;
            if (v is IList list && (v.GetType().IsArray || v.GetType().IsGenericType) && !(v is string))
            {
                Type et = v.GetType().IsArray ? v.GetType().GetElementType() : v.GetType().GetGenericArguments()[0];
                if (!typeof(Object).IsAssignableFrom(et)) return v.GetType().IsArray ? ((Array)v).Clone() : Activator.CreateInstance(v.GetType(), v);
                IList n = v.GetType().IsArray ? (IList)Array.CreateInstance(et, list.Count) : (IList)Activator.CreateInstance(v.GetType());
                for (int i = 0; i < list.Count; i++)
                {
                    object item = Remap(list[i], map);
                    if (n.IsFixedSize) n[i] = item; else n.Add(item);
                }
                return n;
            }
            return v;
        }
    }
}
