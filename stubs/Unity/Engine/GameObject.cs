// Stand-in for UnityEngine.GameObject: name, tag, active state, components, Find by name or path, SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset; // a Resources template: not in the scene, no lifecycle
        private bool active = true;

        public Transform transform { get; internal set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return active; } }

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform();
            transform.owner = this;
            this.components.Add(transform);
            if (inScene) EngineLoop.roots.Add(this);
        }

        internal bool ActiveInHierarchy
        {
            get { return active && (transform.parentT == null || transform.parentT.owner.ActiveInHierarchy); }
        }

        internal GameObject Root
        {
            get { Transform t = transform; while (t.parentT != null) t = t.parentT; return t.owner; }
        }

        // Active in hierarchy and in the scene (not a Resources template): its components run.
        internal bool Live { get { return !destroyed && ActiveInHierarchy && !Root.isAsset; } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            RefreshTree();
        }

        internal void RefreshTree()
        {
            foreach (Component c in components.ToArray()) c.Refresh();
            foreach (Transform child in transform.children.ToArray()) child.owner.RefreshTree();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (r.requiredType != null && GetComponent(r.requiredType) == null) AddComponent(r.requiredType);
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(transform is RectTransform)) ReplaceTransform(new RectTransform());
                return transform;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            c.Refresh();
            return c;
        }

        // A RectTransform takes the Transform's place in the hierarchy.
        internal void ReplaceTransform(Transform replacement)
        {
            Transform old = transform;
            replacement.owner = this;
            replacement.CopyValues(old);
            replacement.parentT = old.parentT;
            replacement.children.AddRange(old.children);
            foreach (Transform child in replacement.children) child.parentT = replacement;
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = replacement;
            components[components.IndexOf(old)] = replacement;
            transform = replacement;
            old.destroyed = true;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (!c.destroyed && c is T t) return t;
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            if (!ActiveInHierarchy) return default(T);
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.owner.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        internal T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parentT)
            {
                if (!t.owner.ActiveInHierarchy) continue;
                T found = t.owner.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components) if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> list = new List<T>();
            CollectInChildren(list);
            return list.ToArray();
        }

        private void CollectInChildren<T>(List<T> list)
        {
            if (!ActiveInHierarchy) return;
            foreach (Component c in components) if (!c.destroyed && c is T t) list.Add(t);
            foreach (Transform child in transform.children) child.owner.CollectInChildren(list);
        }

        public void SendMessage(string method, object arg = null)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (!c.destroyed && Messages.Call(c, method, arg)) received = true;
            if (!received) Debug.LogError("SendMessage " + method + " has no receiver!");
        }

        // Every active object of the scene, depth first.
        private static IEnumerable<GameObject> ActiveObjects()
        {
            foreach (GameObject root in EngineLoop.roots.ToArray())
                foreach (GameObject o in ActiveBelow(root)) yield return o;
        }

        private static IEnumerable<GameObject> ActiveBelow(GameObject o)
        {
            if (o.destroyed || !o.active) yield break;
            yield return o;
            foreach (Transform child in o.transform.children.ToArray())
                foreach (GameObject below in ActiveBelow(child.owner)) yield return below;
        }

        public static GameObject Find(string name)
        {
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject o in ActiveObjects())
            {
                if (o.name != parts[0] || (fromRoot && o.transform.parentT != null)) continue;
                Transform t = o.transform.FindPath(parts, 1, true);
                if (t != null) return t.owner;
            }
            return null;
        }

        /// <summary>
        /// Any tag string is accepted here, and a tag that no active object carries gives null.
        /// Unity instead throws a UnityException when the tag is not defined in its tag manager.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject o in ActiveObjects()) if (o.tag == tag) return o;
            return null;
        }
    }
}
