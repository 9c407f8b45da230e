// Stand-in for the object model of the Unity engine (UnityEngine): Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform and RectTransform, with Unity's lifecycle. Written for this
// project from the game's calls; it is not the maker's code. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

    public class Object {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object u ? this == u : o == null && destroyed; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        /// <summary>
        /// Returns only the name, whereas Unity's Object.ToString appends the type in parentheses.
        /// </summary>
        public override string ToString() { return name; }

        public static Object Instantiate(Object original) { return Engine.Copy(original, null, null); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Copy(original, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Copy(original, position, rotation); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            Engine.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // Marks the whole root's tree persistent even when given a child, whereas Unity
            // honours only root objects and warns otherwise.
            if (go != null) go.transform.root.gameObject.persistent = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return Engine.FindAll(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindAll(typeof(T)).Cast<T>().ToArray(); }
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool persistent;
        internal bool template;
        internal int order;
        string tagField = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            template = Engine.makingTemplate;
            components.Add(new RectTransform { gameObjectField = this });
            if (!template) Engine.Register(this);
        }

        public override string name { get; set; }
        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted, unlike Unity, which throws when the tag is not defined.
        /// </summary>
        public string tag { get { return tagField; } set { tagField = value; } }
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy {
            get { return !destroyed && activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool CompareTag(string t) { return tagField == t; }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            List<Behaviour> before = AllBehaviours().Where(b => b.isActiveAndEnabled).ToList();
            activeSelfField = value;
            if (template) return;
            if (value) Engine.Wake(this);
            else foreach (Behaviour b in before) Engine.Enable(b, false);
        }

        internal IEnumerable<Behaviour> AllBehaviours()
        {
            foreach (Component c in components) if (c is Behaviour b) yield return b;
            foreach (Transform t in transform.children.ToList())
                foreach (Behaviour b in t.gameObject.AllBehaviours()) yield return b;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObjectField = this;
            Engine.SerializerDefaults(c);
            components.Add(c);
            if (!template && !Engine.building) Engine.Wake(this);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        /// <summary>An active object by name, or by a path whose first object is active.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject go in Engine.World())
            {
                if (go.name != parts[parts.Length - 1]) continue;
                Transform t = go.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parent;
                    ok = t != null && t.name == parts[i];
                }
                // As Unity walks a path down from its first object, only that one must be active.
                if (ok && t.gameObject.activeInHierarchy) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.World().FirstOrDefault(go => go.activeInHierarchy && go.tag == tag);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.World().Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
        }
    }

    public class Component : Object {
        internal GameObject gameObjectField;
        internal bool awoken;
        public GameObject gameObject { get { return gameObjectField; } }
        public Transform transform { get { return gameObjectField.transform; } }
        public override string name { get { return gameObjectField.name; } set { gameObjectField.name = value; } }
        public bool CompareTag(string t) { return gameObjectField.CompareTag(t); }
        public T GetComponent<T>() { return gameObjectField.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObjectField.GetComponent(type); }
    }

    public class Behaviour : Component {
        internal bool enabledField = true;
        internal bool started, onEnabled;
        public bool enabled {
            get { return enabledField; }
            set {
                if (enabledField == value) return;
                bool was = isActiveAndEnabled;
                enabledField = value;
                if (gameObjectField.template || !awoken) return;
                if (value && isActiveAndEnabled) Engine.Enable(this, true);
                else if (!value && was) Engine.Enable(this, false);
            }
        }
        public bool isActiveAndEnabled { get { return enabledField && !destroyed && gameObjectField.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            coroutines.Add(c);
            // If the owner is inactive, this first step marks the coroutine done and nothing is
            // reported, whereas Unity logs an error and does not start it.
            c.Step(true);
            return c;
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// A running coroutine: a stack of enumerators, waiting on scaled time, a frame or a nested one.
    /// </summary>
    public class Coroutine : YieldInstruction {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        float waitLeft;
        Coroutine waitingOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal void Step(bool first = false)
        {
            if (done) return;
            if (owner == null || !owner.gameObject.activeInHierarchy) { done = true; return; }
            if (!first)
            {
                if (waitingOn != null && !waitingOn.done) return;
                if (waitLeft > 0) { waitLeft -= Time.deltaTime; if (waitLeft > 1e-6f) return; }
            }
            waitingOn = null;
            waitLeft = 0;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Engine.Report(owner, "coroutine", e); done = true; return; }
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is WaitForSeconds w) { waitLeft = w.seconds; if (waitLeft <= 0) waitLeft = 1e-5f; return; }
                if (y is Coroutine c) { waitingOn = c; return; }
                if (y is IEnumerator e2) { stack.Push(e2); continue; }
                return;
            }
            done = true;
        }
    }

    public class Transform : Component, IEnumerable {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentField; } set { SetParent(value, true); } }
        public Transform root { get { return parentField == null ? this : parentField.root; } }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (parentField != null) parentField.children.Remove(this);
            parentField = p;
            if (p != null) p.children.Add(this);
            // Only world position and rotation are kept and localScale is left as it was, whereas
            // Unity also adjusts localScale so the world scale stays.
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        Vector3 lossyScale {
            get { return parentField == null ? localScale : Vector3.Scale(parentField.lossyScale, localScale); }
        }

        public Vector3 position {
            // Scale is multiplied per axis up the parent chain, ignoring the rotations between
            // ancestors, so under rotated, unevenly scaled ancestors the result can differ from
            // Unity's matrix-based position.
            get { return parentField == null ? localPosition : parentField.position + parentField.rotation * Vector3.Scale(parentField.lossyScale, localPosition); }
            set {
                if (parentField == null) { localPosition = value; return; }
                Vector3 d = Quaternion.Inverse(parentField.rotation) * (value - parentField.position);
                Vector3 s = parentField.lossyScale;
                localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        public Quaternion rotation {
            get { return parentField == null ? localRotation : parentField.rotation * localRotation; }
            set { localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
    }

    /// <summary>
    /// Every object's transform is a RectTransform here; its anchored position is its local one.
    /// </summary>
    public class RectTransform : Transform {
        public Vector2 anchoredPosition { set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
        public Vector2 sizeDelta;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
