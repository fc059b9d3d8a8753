// Stand-in for the Unity engine (not Unity itself): objects, components, the transform hierarchy and
// coroutines, with only the members the game's scripts call. Host.cs runs them as Unity's loop would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string name_;
        public virtual string name { get { return name_; } set { name_ = value; } }
        public HideFlags hideFlags;
        internal bool destroyed;

        static bool Dead(Object o) { return o is null || o.destroyed; }

        // As in Unity, a destroyed object compares equal to null and reads as false.
        public static implicit operator bool(Object o) { return !Dead(o); }
        public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives the bare name; Unity's ToString adds the object's type in parentheses after it.
        /// </summary>
        public override string ToString() { return name; }

        public static void Destroy(Object o)
        {
            if (o) Host.doomed.Add(o);
        }

        public static void DestroyImmediate(Object o)
        {
            if (o) Host.Remove(o);
        }

        /// <summary>Copies a GameObject with its children and components, named "X(Clone)".</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy((original as GameObject) ?? ((Component)(Object)original).gameObject, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object o in map.Values)
                if (o is Component c) Remap(c, map);
            Host.Wake(copy);
            return (T)map[original];
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(g.name) { tag = g.tag };
            copy.self = g.self;
            map[g] = copy;
            copy.transform.localPosition = g.transform.localPosition;
            copy.transform.localRotation = g.transform.localRotation;
            copy.transform.localScale = g.transform.localScale;
            copy.transform.SetParent(parent, false, false);
            map[g.transform] = copy.transform;
            foreach (Component c in g.components)
            {
                if (c is Transform) continue;
                // MemberwiseClone copies every field, private and unserialized ones too, and
                // leaves arrays and lists shared with the original; Unity's Instantiate copies
                // only serialized fields and gives the copy its own arrays and lists.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                clone.Cloned();
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in g.transform.children.ToArray())
                Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        // References inside the copied hierarchy point at the copies, as in Unity.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            // Only fields that hold an Object directly are remapped; Unity also remaps references
            // inside serialized arrays and lists, which here keep pointing at the original
            // hierarchy.
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object to))
                        f.SetValue(c, to);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool self = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return self; } }
        internal bool activeInHierarchy { get { return self && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (value == self) return;
            List<GameObject> tree = transform.Tree();
            List<GameObject> wasActive = tree.FindAll(g => g.activeInHierarchy);
            self = value;
            if (value) Host.Wake(this);
            else foreach (GameObject g in wasActive) Host.Disabled(g.components);
        }

        public bool CompareTag(string t) { return tag == t; }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }

        /// <summary>As in Unity, only active objects are searched unless includeInactive is set.</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false) where T : class
        {
            foreach (GameObject g in transform.Tree())
                if ((includeInactive || g.activeInHierarchy) && g.GetComponent<T>() is T t) return t;
            return null;
        }

        public T GetComponentInParent<T>() where T : class
        {
            for (Transform p = transform; !(p is null); p = p.parent)
                if (p.gameObject.activeInHierarchy && p.GetComponent<T>() is T t) return t;
            return null;
        }

        /// <summary>Adds a component, and the components its RequireComponent names; a RectTransform replaces the Transform.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
                if (components.Find(r.type.IsInstanceOfType) == null)
                    typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(r.type).Invoke(this, null);
            var c = new T { gameObject = this };
            // As Unity's serializer does, public string and array fields start empty, not null.
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(c) == null && (f.FieldType == typeof(string) || f.FieldType.IsArray))
                    f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : "");
            if (c is RectTransform rect)
            {
                rect.Take(transform);
                components[0] = rect;
                transform = rect;
            }
            else components.Add(c);
            Host.Wake(this);
            return c;
        }

        /// <summary>The first active object of this name.</summary>
        public static GameObject Find(string name)
        {
            // Matches the whole name only; Unity's Find also reads a name containing '/' as a path
            // through the hierarchy.
            return Host.objects.Find(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public T GetComponentInParent<T>() where T : class { return gameObject.GetComponentInParent<T>(); }
        public bool CompareTag(string t) { return gameObject.CompareTag(t); }
        internal virtual void Cloned() { }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awake, started;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (value == on) return;
                on = value;
                // Only disabling sends a message from this setter; Unity also calls OnEnable when
                // a component on an active object is enabled again.
                if (!value && awake && gameObject.activeInHierarchy && this is MonoBehaviour m) Host.Send(m, "OnDisable");
            }
        }

        internal bool isActiveAndEnabled { get { return on && !destroyed && gameObject.activeInHierarchy; } }

        internal override void Cloned() { awake = started = false; }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the coroutine to its first yield now; Host resumes it after each frame's Update.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var r = new Coroutine { owner = this, steps = routine };
            if (Host.Step(r)) Host.routines.Add(r);
            return r;
        }

        public void StopAllCoroutines() { Host.routines.RemoveAll(r => r.owner == this); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator steps;
        internal float wait;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        Transform parent_;
        internal readonly List<Transform> children = new List<Transform>();

        // Scale is left out of the world pose: the stand-in places children by position and rotation.
        public Vector3 position
        {
            get { return parent_ is null ? localPosition : parent_.position + parent_.rotation * localPosition; }
            set { localPosition = parent_ is null ? value : Quaternion.Inverse(parent_.rotation) * (value - parent_.position); }
        }

        public Quaternion rotation
        {
            get { return parent_ is null ? localRotation : parent_.rotation * localRotation; }
            set { localRotation = parent_ is null ? value : Quaternion.Inverse(parent_.rotation) * value; }
        }

        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>Setting the parent keeps the world pose.</summary>
        public Transform parent
        {
            get { return parent_; }
            set { SetParent(value, true, true); }
        }

        internal void SetParent(Transform p, bool keepWorld, bool wake)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (!(parent_ is null)) parent_.children.Remove(this);
            parent_ = p;
            if (!(p is null)) p.children.Add(this);
            if (keepWorld)
            {
                position = pos;
                rotation = rot;
            }
            if (wake) Host.Wake(gameObject);
        }

        public Transform GetChild(int index) { return children[index]; }

        public void Translate(float x, float y, float z)
        {
            position += rotation * new Vector3(x, y, z);
        }

        internal List<GameObject> Tree()
        {
            var list = new List<GameObject> { gameObject };
            foreach (Transform c in children) list.AddRange(c.Tree());
            return list;
        }

        internal void Take(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
            parent_ = t.parent_;
            if (!(parent_ is null)) parent_.children[parent_.children.IndexOf(t)] = this;
            children.AddRange(t.children);
            foreach (Transform c in children) c.parent_ = this;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 offsetMin, offsetMax;
    }
}
