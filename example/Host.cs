/*
 * Drives the game outside the engine from a line-based command script. Start resets Engine and
 * installs a scene builder. Run feeds each line to Execute, which strips comments, splits the line
 * into words and passes them to Command. Most commands act and then run one frame, so the game's
 * reaction is visible before the next line. Find, TypeNamed, Call and Get look up objects,
 * components and members by name through reflection, and Fmt and Show turn what they find into
 * printed text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;

/// <summary>
/// The host: plays the engine's part. It builds the scenes in code, runs frames and feeds input, UI
/// events and collisions from a command script, and prints what happens.
/// </summary>
public static class Host {

    /// <summary>
    /// Invariant culture makes "0.5" parse and floats print with a dot on any machine locale.
    /// </summary>
    static readonly CultureInfo inv = CultureInfo.InvariantCulture;

    /// <summary>Starts the engine afresh: no objects, no prefs.</summary>
    public static void Start()
    {
        Engine.Reset();
        // Hole names are tried first, then menu names; an unknown name is printed rather than
        // thrown.
        Engine.SceneBuilder = name => {
            if (!HoleScenes.Build(name) && !MenuScenes.Build(name))
                Engine.Print("no scene " + name);
        };
    }

    public static void Run(TextReader reader)
    {
        string line;
        // Each line runs on its own, so a failing line does not stop the ones after it.
        while ((line = reader.ReadLine()) != null)
            Execute(line);
    }

    /// <summary>Starts afresh, runs a script and hands back what it printed.</summary>
    public static List<string> Run(string script)
    {
        List<string> lines = new List<string>();
        Action<string> output = Engine.Output;
        // Output is captured into the list and restored in finally, even if something outside
        // Execute's catch throws.
        Engine.Output = lines.Add;
        try
        {
            Start();
            Run(new StringReader(script));
        }
        finally { Engine.Output = output; }
        return lines;
    }

    public static void Execute(string line)
    {
        // Everything after the first '#' is dropped, so a comment-only or blank line has no words
        // and is skipped.
        int hash = line.IndexOf('#');
        if (hash >= 0)
            line = line.Substring(0, hash);
        string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        try
        {
            // A missing argument, a bad number or an unknown object throws here and is printed
            // with the trimmed line.
            Command(w);
        }
        catch (Exception e)
        {
            Engine.Print("host: " + line.Trim() + ": " + e.Message);
        }
    }

    static float F(string s) { return float.Parse(s, inv); }

    static void Command(string[] w)
    {
        switch (w[0])
        {
            case "load":
                SceneManager.LoadScene(w[1]);
                // One frame after loading lets the built objects wake and start before the next
                // command.
                Engine.Frame();
                break;
            case "frames":
                Engine.Frames(int.Parse(w[1]));
                break;
            case "call":
                // All words after the method name are joined with single spaces into one argument;
                // with none, a parameterless method is called.
                Call(Find(w[1]), w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null);
                Engine.Frame();
                break;
            case "click":
                Find(w[1]).GetComponent<Button>().onClick.Invoke();
                Engine.Frame();
                break;
            case "drag":
                Vector3 a = new Vector3(F(w[1]), F(w[2])), b = new Vector3(F(w[3]), F(w[4]));
                // Six pressed positions at i/5 = 0, 0.2 … 1, each followed by a frame; "drag 0 0
                // 10 0" presses at x 0, 2, 4, 6, 8 and 10, then releases at b.
                for (int i = 0; i <= 5; i++)
                {
                    Engine.SetPointer(Vector3.Lerp(a, b, i / 5f), true);
                    Engine.Frame();
                }
                Engine.SetPointer(b, false);
                Engine.Frame();
                break;
            case "hold":
                // The pointer stays down at one point for w[3] frames, then is released with one
                // more frame.
                Engine.SetPointer(new Vector3(F(w[1]), F(w[2])), true);
                Engine.Frames(int.Parse(w[3]));
                Engine.SetPointer(new Vector3(F(w[1]), F(w[2])), false);
                Engine.Frame();
                break;
            case "move":
                Transform t = Find(w[1]).transform;
                // z is kept, and no frame runs.
                t.position = new Vector3(F(w[2]), F(w[3]), t.position.z);
                break;
            case "hit":
                Engine.Collide(Find(w[1]), Find(w[2]), F(w[3]));
                Engine.Frame();
                break;
            case "enter":
                Engine.Trigger(Find(w[1]), Find(w[2]));
                Engine.Frame();
                break;
            case "key":
                Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
                Engine.Frame();
                break;
            case "show":
                Engine.Print(w[1] + ": " + Show(Find(w[1])));
                break;
            case "get":
                // "get Type.member" reads a static member; "get path Type.member" reads it on that
                // object's component and prints "Type.member of path = …".
                Engine.Print(w[w.Length - 1] + (w.Length > 2 ? " of " + w[1] : "") + " = " + Get(w));
                break;
            case "pref":
                object v = Engine.Pref(w[1]);
                Engine.Print("pref " + w[1] + " = " + (v == null ? "(none)" : Fmt(v)));
                break;
            case "ads":
                // "ready" or "none" sets readiness; any other word must be a ShowResult name.
                if (w[1] == "ready" || w[1] == "none")
                    Advertisement.HostReady = w[1] == "ready";
                else
                    Advertisement.HostResult = (ShowResult)Enum.Parse(typeof(ShowResult), w[1]);
                break;
            case "signin":
                PlayGamesPlatform.HostSignIn = w[1] == "ok";
                break;
            default:
                throw new ArgumentException("unknown command");
        }
    }

    /// <summary>
    /// An object by hierarchy path, active or not, as GameObject.Find matches it: the path's end.
    /// </summary>
    public static GameObject Find(string path)
    {
        string[] parts = path.Trim('/').Split('/');
        // The path is matched from its end upward, so "Target/disc" matches any disc whose parent
        // is Target, however deep.
        List<GameObject> found = Engine.Objects().Where(go => {
            Transform t = go.transform;
            for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.name != parts[i])
                    return false;
            return true;
        }).ToList();
        // An active match is preferred over an inactive one.
        GameObject best = found.FirstOrDefault(go => go.activeInHierarchy) ?? found.FirstOrDefault();
        if (best == null)
            throw new ArgumentException("no object " + path);
        return best;
    }

    static Type TypeNamed(string name)
    {
        foreach (Assembly asm in new[] { typeof(LevelManager).Assembly, typeof(Engine).Assembly })
        {
            // The game's assembly is searched before the engine's; the first type matching the
            // short or full name wins.
            Type t = asm.GetTypes().FirstOrDefault(x => x.Name == name || x.FullName == name);
            if (t != null)
                return t;
        }
        throw new ArgumentException("no type " + name);
    }

    static void Call(GameObject go, string target, string arg)
    {
        string[] cm = target.Split('.');
        Component c = go.GetComponent(TypeNamed(cm[0]));
        if (c == null)
            throw new ArgumentException("no " + cm[0] + " on " + go.name);
        // Takes the first public method with that name and 0 or 1 parameters; the argument is
        // converted in invariant culture, so "2.5" becomes a float.
        MethodInfo m = c.GetType().GetMethods().First(x => x.Name == cm[1] && x.GetParameters().Length == (arg == null ? 0 : 1));
        object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, inv) };
        try
        {
            m.Invoke(c, args);
        }
        catch (TargetInvocationException e)
        {
            // Exceptions from the called method are unwrapped and printed, so the frame after the
            // call still runs.
            Engine.Print("exception in " + cm[0] + "." + cm[1] + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
        }
    }

    static string Get(string[] w)
    {
        string[] cm = w[w.Length - 1].Split('.');
        Type type = TypeNamed(cm[0]);
        object target = w.Length > 2 ? Find(w[1]).GetComponent(type) : null;
        // Without an object the member is looked up as static, otherwise as an instance member; a
        // field is tried before a property.
        BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
        FieldInfo f = type.GetField(cm[1], flags);
        if (f != null)
            return Fmt(f.GetValue(target));
        return Fmt(type.GetProperty(cm[1], flags).GetValue(target));
    }

    static string Fmt(object v)
    {
        // The second test catches destroyed Unity objects, which compare equal to null while the
        // reference is not.
        if (v == null || (v is UnityEngine.Object o && o == null))
            return "null";
        if (v is float f)
            return f.ToString("0.###", inv);
        if (v is UnityEngine.Object u)
            return u.name;
        if (v is IList list && !(v is string))
            return "[" + string.Join(", ", list.Cast<object>().Select(Fmt)) + "]";
        return Convert.ToString(v, inv);
    }

    /// <summary>An object's state: active, position, scale, and what it shows.</summary>
    public static string Show(GameObject go)
    {
        Transform t = go.transform;
        string s = (go.activeInHierarchy ? "active" : "inactive") + " pos " + t.position + " scale " + t.localScale;
        Text text = go.GetComponent<Text>();
        if (text != null)
            s += " text \"" + text.text.Replace("\n", "\\n") + "\" color " + text.color;
        Image img = go.GetComponent<Image>();
        if (img != null)
            s += " image " + Fmt(img.sprite) + " color " + img.color;
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        if (sr != null)
            s += " sprite " + Fmt(sr.sprite) + " color " + sr.color;
        Camera cam = go.GetComponent<Camera>();
        if (cam != null)
            s += " background " + cam.backgroundColor;
        return s;
    }
}
