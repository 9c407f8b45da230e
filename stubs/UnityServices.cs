// Stand-in for the Unity engine's static services (UnityEngine): Time, Input, KeyCode, Screen,
// Application, Debug, PlayerPrefs, Resources (with the text prefab views of src/Resources) and
// UnityEngine.SceneManagement. Written for this project from the game's calls; it is not the maker's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public static class Time {
        /// <summary>
        /// Each frame advances time by a fixed 1/60 s times timeScale, whatever real time passes,
        /// whereas Unity measures the real frame time.
        /// </summary>
        public const float frame = 1f / 60f;
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float deltaTime { get { return frame * timeScale; } }
        public static float unscaledDeltaTime { get { return frame; } }
        public static int frameCount { get; private set; }
        internal static void Reset() { timeScale = 1f; time = 0; unscaledTime = 0; frameCount = 0; }
        internal static void Advance() { frameCount++; time += deltaTime; unscaledTime += frame; }
    }

    public enum KeyCode { F, R, S, T }

    public static class Input {
        public static Vector3 mousePosition;
        internal static bool pendingDown, down, wasDown;
        internal static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
        internal static void Reset() { mousePosition = Vector3.zero; pendingDown = down = wasDown = false; pendingKeys.Clear(); keys.Clear(); }
        internal static void BeginFrame()
        {
            wasDown = down; down = pendingDown;
            keys.Clear(); keys.UnionWith(pendingKeys); pendingKeys.Clear();
        }
        internal static void EndFrame() { }
        /// <summary>
        /// Only button 0 is tracked and other buttons always read false, whereas Unity also reports
        /// the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && down; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down && !wasDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !down && wasDown; }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
    }

    public static class Screen {
        /// <summary>
        /// Fixed at 1080 by 1920, where Unity reports the real screen or window size.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class Application {
        public static int targetFrameRate = -1;
    }

    public static class Debug {
        public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
    }

    /// <summary>
    /// Preferences in memory for the whole run, across scene loads; Engine.Reset clears them.
    /// </summary>
    public static class PlayerPrefs {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static bool HasKey(string key) { return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { prefs.Remove(key); }
        public static void DeleteAll() { prefs.Clear(); }
        internal static object Raw(string key) { return prefs.TryGetValue(key, out object v) ? v : null; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return prefs.TryGetValue(key, out object v) && v is float f ? f : 0f; }
        public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
    }

    /// <summary>
    /// Reads src/Resources/PATH once: PATH.png is a blank sprite named after it, PATH.prefab a template
    /// tree in the indented text form that the README describes. No file gives null.
    /// </summary>
    public static class Resources {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        public static string root;

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }

        public static Object Load(string path)
        {
            if (cache.TryGetValue(path, out Object o)) return o;
            string file = Path.Combine(Root(), path);
            if (File.Exists(file + ".png")) o = new Sprite { name = Path.GetFileName(path) };
            else if (File.Exists(file + ".prefab")) o = Prefab.Read(File.ReadAllLines(file + ".prefab"));
            cache[path] = o;
            return o;
        }

        static string Root()
        {
            if (root != null) return root;
            // Without an src/Resources folder above the current or base directory, every uncached
            // Load throws here, where Unity's Resources.Load would give null.
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "src", "Resources")))
                        return root = Path.Combine(d.FullName, "src", "Resources");
            throw new DirectoryNotFoundException("src/Resources");
        }
    }

    /// <summary>
    /// The prefab views' text form: one object a line, two spaces of indent a level,
    /// "Name [#Tag] [-] [pos=x,y,z] [scale=x,y,z] [: Comp, Comp(field=value; field=value)]";
    /// a button's call is "Button(onClick=Type.Method [argument])".
    /// </summary>
    static class Prefab {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static GameObject Read(string[] lines)
        {
            List<GameObject> stack = new List<GameObject>();
            List<Action> links = new List<Action>();
            GameObject root = null;
            Engine.makingTemplate = true;
            try
            {
                foreach (string raw in lines)
                {
                    if (raw.Trim().Length == 0 || raw.TrimStart().StartsWith("#")) continue;
                    int depth = (raw.Length - raw.TrimStart().Length) / 2;
                    string line = raw.Trim();
                    int colon = line.IndexOf(" :");
                    string head = colon < 0 ? line : line.Substring(0, colon);
                    string[] words = head.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    GameObject go = new GameObject(words[0]);
                    if (depth > 0) go.transform.SetParent(stack[depth - 1].transform, false);
                    else root = go;
                    if (stack.Count > depth) stack.RemoveRange(depth, stack.Count - depth);
                    stack.Add(go);
                    foreach (string w in words.Skip(1))
                    {
                        if (w.StartsWith("#")) go.tag = w.Substring(1);
                        else if (w == "-") go.activeSelfField = false;
                        else if (w.StartsWith("pos=")) go.transform.localPosition = (Vector3)Parse(typeof(Vector3), w.Substring(4), null, null);
                        else if (w.StartsWith("scale=")) go.transform.localScale = (Vector3)Parse(typeof(Vector3), w.Substring(6), null, null);
                    }
                    if (colon >= 0) AddComponents(go, line.Substring(colon + 2), links, () => root);
                }
            }
            finally { Engine.makingTemplate = false; }
            foreach (Action link in links) link();
            return root;
        }

        static void AddComponents(GameObject go, string list, List<Action> links, Func<GameObject> root)
        {
            int i = 0;
            while (i < list.Length)
            {
                int open = list.IndexOf('(', i), comma = list.IndexOf(',', i);
                string name, args = null;
                if (open >= 0 && (comma < 0 || open < comma))
                {
                    int close = list.IndexOf(')', open);
                    name = list.Substring(i, open - i).Trim();
                    args = list.Substring(open + 1, close - open - 1);
                    comma = list.IndexOf(',', close);
                }
                else name = (comma < 0 ? list.Substring(i) : list.Substring(i, comma - i)).Trim();
                i = comma < 0 ? list.Length : comma + 1;
                if (name.Length == 0) continue;
                Type type = Find(name);
                Component c = type == typeof(RectTransform) || type == typeof(Transform) ? go.transform : go.GetComponent(type) ?? go.AddComponent(type);
                if (args == null) continue;
                foreach (string pair in args.Split(';'))
                {
                    int eq = pair.IndexOf('=');
                    if (eq < 0) continue;
                    string member = pair.Substring(0, eq).Trim(), value = pair.Substring(eq + 1).Trim();
                    MemberInfo m = type.GetMember(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault();
                    if (m == null) throw new MissingMemberException(name, member);
                    Type mt = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
                    links.Add(() => {
                        object v = Parse(mt, value, root(), c);
                        if (m is FieldInfo fi) fi.SetValue(c, v); else ((PropertyInfo)m).SetValue(c, v);
                    });
                }
            }
        }

        internal static Type Find(string name)
        {
            if (types.TryGetValue(name, out Type t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
                if (t != null) break;
            }
            if (t == null) throw new TypeLoadException("no component " + name);
            return types[name] = t;
        }

        static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        static object Parse(Type t, string v, GameObject root, Component at)
        {
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                List<object> items = v.Length == 0 ? new List<object>() : v.Split('|').Select(x => Parse(et, x.Trim(), root, at)).ToList();
                if (t.IsArray) { Array a = Array.CreateInstance(et, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); return a; }
                System.Collections.IList l = (System.Collections.IList)Activator.CreateInstance(t);
                foreach (object o in items) l.Add(o);
                return l;
            }
            if (t == typeof(string)) return v.Replace("\\n", "\n");
            if (t == typeof(int)) return int.Parse(v, CultureInfo.InvariantCulture);
            if (t == typeof(float)) return F(v);
            if (t == typeof(bool)) return bool.Parse(v);
            if (t.IsEnum) return Enum.Parse(t, v);
            float[] n = t == typeof(Color) || t == typeof(Vector2) || t == typeof(Vector3) ? v.Split(',').Select(F).ToArray() : null;
            if (t == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1f);
            if (t == typeof(Vector2)) return new Vector2(n[0], n[1]);
            if (t == typeof(Vector3)) return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
            if (t == typeof(Sprite)) return Resources.Load<Sprite>(v);
            if (t == typeof(Material)) return new Material { name = v };
            if (typeof(Events.UnityEvent).IsAssignableFrom(t))
            {
                // "Type.Method [argument]": a click calls that method on the live component of that type.
                string[] call = v.Split(new[] { ' ' }, 2), tm = call[0].Split('.');
                Type ct = Find(tm[0]);
                Events.UnityEvent e = (Events.UnityEvent)Activator.CreateInstance(t);
                // A click finds the first live component of the named type and calls the method on
                // it, whereas a Unity button calls the object its listener was saved with.
                e.AddListener(() => {
                    if (Object.FindObjectOfType(ct) is Component c) Engine.Call(c, tm[1], call.Length > 1 ? call[1] : null);
                });
                return e;
            }
            if (v.StartsWith("@"))
            {
                Transform tr = v == "@." ? root.transform : root.transform.Find(v.Substring(1));
                if (tr == null) throw new ArgumentException("no object " + v);
                return t == typeof(GameObject) ? (object)tr.gameObject : tr.gameObject.GetComponent(t);
            }
            throw new ArgumentException("cannot read " + v + " as " + t.Name);
        }
    }
}

namespace UnityEngine.SceneManagement {

    public struct Scene {
        public string name { get; internal set; }
    }

    public static class SceneManager {
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
    }
}
