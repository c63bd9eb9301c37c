// Stand-in for UnityEngine.GameObject: components found by type, hierarchy, tags, active state
// with OnEnable/OnDisable, SendMessage. A placeholder (a prefab that is not written, and its
// copies) answers GetComponent for a type it lacks by adding it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool inScene;
        internal bool keepOnLoad;
        /// <summary>A scene object or a placeholder: null inspector references get blank children.</summary>
        internal bool authored;
        /// <summary>A placeholder answers GetComponent and Find for what it lacks.</summary>
        internal bool placeholder;
        internal int fillDepth;
        private Transform transformValue;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            transformValue = new Transform();
            transformValue.gameObject = this;
            transformValue.name = name;
            components.Add(transformValue);
            if (register) Engine.Register(this);
        }

        public Transform transform { get { return transformValue; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfValue) return false;
                Transform p = transformValue.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value || destroyed) return;
            activeSelfValue = value;
            Activate(value);
        }

        /// <summary>Brings each behaviour of the tree in line with its object's active state.</summary>
        internal void Activate(bool becameActive)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(tree, false);
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is Behaviour b) b.Refresh();
                }
            }
        }

        internal void Collect(List<GameObject> into, bool activeOnly)
        {
            if (activeOnly && !activeSelfValue) return;
            into.Add(this);
            foreach (Transform child in transformValue.children.ToArray())
            {
                child.gameObject.Collect(into, activeOnly);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (authored && c is MonoBehaviour) Engine.FillReferences(c, this);
            if (c is Behaviour b) b.Refresh();
            return c;
        }

        internal Component Lookup(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component c = Lookup(type);
            // A placeholder adds a missing concrete component type and returns the new component
            // here, while Unity's GetComponent only searches and returns null when the type is
            // absent.
            if (c == null && placeholder && !type.IsAbstract && typeof(Component).IsAssignableFrom(type)
                && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour))
            {
                c = AddComponent(type);
            }
            return c;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (c.GetType().Name == type) return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t) found.Add(t);
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public Component GetComponentInChildren(Type type)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(tree, true);
            foreach (GameObject go in tree)
            {
                Component c = go.Lookup(type);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(tree, !includeInactive);
            List<T> found = new List<T>();
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.components)
                {
                    if (c is T t) found.Add(t);
                }
            }
            return found.ToArray();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = Engine.Send(this, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/")) return Engine.FindPath(name.TrimStart('/'), true);
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (go.name == name && go.activeInHierarchy) return go;
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that was never defined just matches nothing here, so this gives null and
            // FindGameObjectsWithTag gives an empty array, whereas Unity throws for an undefined
            // tag.
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (go.tag == tag && go.activeInHierarchy) return go;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            }
            return found.ToArray();
        }
    }
}
