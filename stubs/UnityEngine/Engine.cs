// Stand-in for the Unity player loop, for the host and the tests: one frame loop with a fixed step
// of 1/30 s of game time, messages found by reflection, Invoke and coroutines, Destroy at the end
// of the frame, scene loading from the host's scene table, and blank children for the null
// inspector references of scene objects and placeholders. Nothing waits for the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>One root object of a scene in the host's scene table: its name, tag and the game's components.</summary>
    public sealed class SceneRoot
    {
        public readonly string Name;
        public readonly string Tag;
        public readonly Type[] Components;
        /// <summary>Gives what no code makes (the engine parts the scripts look up, the arrays they index), after the components are added.</summary>
        public Action<GameObject> Setup;

        public SceneRoot(string name, string tag, params Type[] components)
        {
            Name = name;
            Tag = tag;
            Components = components;
        }
    }

    public static class Engine
    {
        public const float FrameTime = 1f / 30f;

        /// <summary>The host's scene table: scene name to its root objects, and a prefab's path to its one line.</summary>
        public static Func<string, SceneRoot[]> SceneTable = name => null;

        public static bool QuitRequested { get; internal set; }

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Behaviour> running = new List<Behaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        private static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        private static string pendingScene;
        private static AsyncOperation pendingOperation;

        private sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float repeat;
        }

        /// <summary>Clears everything, chooses the data folder and builds the first scene.</summary>
        public static void Start(string dataPath, string firstScene)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null) DestroyNow(go);
            }
            objects.Clear();
            running.Clear();
            coroutines.Clear();
            invokes.Clear();
            doomed.Clear();
            resources.Clear();
            pendingScene = null;
            pendingOperation = null;
            QuitRequested = false;
            UnityPlayer.Reset();
            Time.Reset();
            // Unity seeds Random differently at every start; this stub always seeds 1, so the same
            // commands give the same random values on every run.
            Random.InitState(1);
            Input.Reset();
            Application.persistentDataPathValue = dataPath;
            PlayerPrefs.Load();
            Build(firstScene);
        }

        /// <summary>Runs that much game time in frames of 1/30 s, or until the game quits.</summary>
        public static void Run(float seconds)
        {
            // Game time moves only in whole frames: the seconds are rounded to the nearest frame
            // count, so 0.1 s gives 3 frames and 0.01 s gives none, leaving the game untouched.
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames && !QuitRequested; i++) Step();
        }

        public static void Step()
        {
            Time.Advance();
            Input.BeginFrame();
            UnityPlayer.Deliver();
            foreach (Behaviour b in running.ToArray())
            {
                if (!b.started && b.enableCalled && !b.destroyed)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            // FixedUpdate runs exactly once per frame here, after Start and before physics and
            // Update, so at a 1/30 s step; Unity runs it on its own fixed timestep, zero or more
            // times per frame.
            Broadcast("FixedUpdate");
            Physics.Step();
            Broadcast("Update");
            RunInvokes();
            RunCoroutines(false);
            Broadcast("LateUpdate");
            RunCoroutines(true);
            RunDestroys();
            if (pendingScene != null && (pendingOperation == null || pendingOperation.allowSceneActivation))
            {
                string scene = pendingScene;
                AsyncOperation op = pendingOperation;
                pendingScene = null;
                pendingOperation = null;
                Build(scene);
                if (op != null) op.Finish();
            }
            PlayerPrefs.Flush();
        }

        private static void Broadcast(string message)
        {
            foreach (Behaviour b in running.ToArray())
            {
                if (b.enableCalled && !b.destroyed && b.started) Call(b, message, null);
            }
        }

        // ---- scenes ----

        internal static void LoadScene(string name, AsyncOperation op)
        {
            if (SceneTable(name) == null)
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pendingScene = name;
            pendingOperation = op;
        }

        private static void Build(string name)
        {
            SceneRoot[] roots = SceneTable(name);
            if (roots == null) return;
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            }
            Application.loadedLevelNameValue = name;
            List<GameObject> built = new List<GameObject>();
            foreach (SceneRoot root in roots)
            {
                GameObject go = new GameObject(root.Name, false);
                go.tag = root.Tag ?? "Untagged";
                go.authored = true;
                go.activeSelfValue = false;
                Register(go);
                foreach (Type t in root.Components) go.AddComponent(t);
                root.Setup?.Invoke(go);
                built.Add(go);
            }
            foreach (GameObject go in built) go.SetActive(true);
        }

        internal static void Register(GameObject go)
        {
            List<GameObject> tree = new List<GameObject>();
            go.Collect(tree, false);
            foreach (GameObject g in tree)
            {
                if (g.inScene) continue;
                g.inScene = true;
                objects.Add(g);
            }
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed) yield return go;
            }
        }

        /// <summary>The root objects of the loaded scene, in the order they were made.</summary>
        public static GameObject[] Roots()
        {
            return objects.FindAll(go => !go.destroyed && go.transform.parent == null).ToArray();
        }

        /// <summary>The object at a path of names from the scene root joined with '/'.</summary>
        public static GameObject FindPath(string path, bool activeOnly)
        {
            string[] parts = path.Split('/');
            foreach (GameObject root in Roots())
            {
                if (root.name != parts[0] || (activeOnly && !root.activeSelf)) continue;
                Transform t = root.transform;
                for (int i = 1; i < parts.Length && t != null; i++)
                {
                    Transform next = null;
                    foreach (Transform child in t.children)
                    {
                        if (child.name == parts[i] && (!activeOnly || child.gameObject.activeSelf)) { next = child; break; }
                    }
                    t = next;
                }
                if (t != null) return t.gameObject;
            }
            return null;
        }

        /// <summary>The component of that type on the object, without a placeholder adding one.</summary>
        public static T Peek<T>(GameObject go) where T : Component
        {
            return (T)go.Lookup(typeof(T));
        }

        /// <summary>For the host's table: a child as a scene or prefab holds it, whose null inspector references get blank children.</summary>
        public static GameObject AddChild(GameObject parent, string name, params Type[] components)
        {
            GameObject child = new GameObject(name, false);
            child.authored = true;
            child.placeholder = parent.placeholder;
            child.transform.AttachTo(parent.transform);
            if (parent.inScene) Register(child);
            foreach (Type t in components) child.AddComponent(t);
            return child;
        }

        /// <summary>Sends a message to the object's behaviours, as a tap does; false when none answers it.</summary>
        public static bool Send(GameObject go, string message, object value)
        {
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && Call(mb, message, value)) received = true;
            }
            return received;
        }

        internal static Object LoadResource(string path, Type type)
        {
            string key = path + "|" + type.FullName;
            if (resources.TryGetValue(key, out Object found) && !found.destroyed) return found;
            string last = path.Substring(path.LastIndexOf('/') + 1);
            Object made;
            // Unlike Unity's Resources.Load, which gives null when no asset exists at the path,
            // every path yields something here: a placeholder object carrying the table line's
            // components when there is a line, or a fresh instance of any other type.
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(last, false);
                go.placeholder = go.authored = true;
                // A prefab the host's table has a line for carries that line's components.
                SceneRoot[] line = SceneTable(path);
                if (line != null && line.Length == 1)
                {
                    foreach (Type t in line[0].Components) go.AddComponent(t);
                    line[0].Setup?.Invoke(go);
                }
                made = go;
                if (typeof(Component).IsAssignableFrom(type)) made = go.GetComponent(type);
            }
            else
            {
                made = (Object)Activator.CreateInstance(type, true);
                made.name = last;
            }
            resources[key] = made;
            return made;
        }

        /// <summary>Each null inspector reference of a scene or placeholder component gets a blank child named after the field.</summary>
        internal static void FillReferences(Component c, GameObject go)
        {
            string assembly = c.GetType().Assembly.GetName().Name;
            if (assembly == "UnityEngine" || assembly == "NGUI" || go.fillDepth >= 3) return;
            foreach (FieldInfo f in Cloner.SerializedFields(c.GetType()))
            {
                Type t = f.FieldType;
                // As Unity's serializer does, a [Serializable] class field is never left null.
                if (t.IsClass && !t.IsArray && !typeof(Object).IsAssignableFrom(t) && t.IsSerializable && t != typeof(string)
                    && f.GetValue(c) == null && t.GetConstructor(Type.EmptyTypes) != null)
                {
                    f.SetValue(c, Activator.CreateInstance(t));
                    continue;
                }
                bool isObject = t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
                    && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour));
                // A hidden field can't be set in the inspector, so a prefab leaves it null.
                if (!isObject || f.GetCustomAttribute<HideInInspector>() != null || !Object.IsNull(f.GetValue(c) as Object)) continue;
                // Unity leaves an unassigned reference null; here the field gets a blank child
                // named after it, holding a component of the field's type, and the fillDepth check
                // above stops these chains at three levels.
                GameObject child = new GameObject(f.Name, false);
                child.authored = true;
                child.placeholder = go.placeholder;
                child.fillDepth = go.fillDepth + 1;
                child.transform.AttachTo(go.transform);
                if (go.inScene) Register(child);
                object value = child;
                if (t == typeof(Transform)) value = child.transform;
                else if (t != typeof(GameObject)) value = child.AddComponent(t);
                f.SetValue(c, value);
            }
        }

        // ---- messages ----

        private static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == name && candidate.GetParameters().Length <= 1 && !candidate.IsGenericMethodDefinition)
                    {
                        m = candidate;
                        if (candidate.GetParameters().Length == 0) break;
                    }
                }
            }
            methods[(type, name)] = m;
            return m;
        }

        /// <summary>Calls the message if the behaviour has it; a returned IEnumerator runs as a coroutine.</summary>
        internal static bool Call(Behaviour b, string name, object arg)
        {
            MethodInfo m = Method(b.GetType(), name);
            if (m == null) return false;
            object result = Run(b, m, arg);
            if (result is IEnumerator routine && b is MonoBehaviour mb) StartCoroutine(mb, routine, name);
            return true;
        }

        internal static object Invoke(Behaviour b, string name, object arg)
        {
            MethodInfo m = Method(b.GetType(), name);
            return m == null ? null : Run(b, m, arg);
        }

        private static object Run(Behaviour b, MethodInfo m, object arg)
        {
            object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
            try
            {
                return m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static void Enabled(Behaviour b)
        {
            if (!running.Contains(b)) running.Add(b);
        }

        internal static void Disabled(Behaviour b)
        {
            running.Remove(b);
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            Coroutine c = new Coroutine { owner = owner, methodName = name };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == (object)owner && (which == null || which(c)))
                {
                    c.done = true;
                    coroutines.Remove(c);
                }
            }
        }

        /// <summary>Steps the coroutine until it yields something to wait for.</summary>
        private static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                    c.stack.Clear();
                }
                if (!more)
                {
                    if (c.stack.Count > 0) c.stack.Pop();
                    if (c.stack.Count == 0)
                    {
                        c.done = true;
                        coroutines.Remove(c);
                    }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    c.stack.Push(nested);
                    continue;
                }
                c.waitFor = current;
                if (current is WaitForSeconds w) c.resumeAt = Time.exactTime + w.seconds;
                return;
            }
        }

        private static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.waitFor;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds) return Time.exactTime >= c.resumeAt - 1e-6;
            if (w is AsyncOperation op) return op.isDone;
            if (w is Coroutine other) return other.done;
            return true;
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.owner.destroyed || !Ready(c, endOfFrame)) continue;
                Advance(c);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.exactTime + Math.Max(0f, time), repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (!invokes.Contains(e) || Time.exactTime < e.due - 1e-6) continue;
                if (e.owner.destroyed) { invokes.Remove(e); continue; }
                if (e.repeat > 0f) e.due += e.repeat;
                else invokes.Remove(e);
                if (Method(e.owner.GetType(), e.method) == null)
                {
                    Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
                    continue;
                }
                Call(e.owner, e.method, null);
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float delay)
        {
            doomed.Add(new KeyValuePair<Object, double>(obj, Time.exactTime + delay));
        }

        private static void RunDestroys()
        {
            foreach (KeyValuePair<Object, double> pair in doomed.ToArray())
            {
                if (Time.exactTime < pair.Value - 1e-6) continue;
                doomed.Remove(pair);
                if (!pair.Key.destroyed) DestroyNow(pair.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                List<GameObject> tree = new List<GameObject>();
                go.Collect(tree, false);
                foreach (GameObject g in tree)
                {
                    foreach (Component c in g.components.ToArray()) Retire(c, g.inScene && g.activeInHierarchy);
                }
                go.transform.AttachTo(null);
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    objects.Remove(g);
                }
            }
            else if (obj is Component c)
            {
                // Unity reports an error when asked to destroy a Transform; this stub returns
                // silently and leaves the Transform in place.
                if (c is Transform) return;
                Retire(c, c.gameObject.inScene && c.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void Retire(Component c, bool live)
        {
            if (c is Behaviour b && !b.destroyed)
            {
                if (b.enableCalled)
                {
                    b.enableCalled = false;
                    running.Remove(b);
                    Call(b, "OnDisable", null);
                }
                if (b.awoken) Call(b, "OnDestroy", null);
                if (b is MonoBehaviour mb)
                {
                    StopCoroutines(mb, null);
                    CancelInvoke(mb, null);
                }
            }
            c.destroyed = true;
        }
    }
}
