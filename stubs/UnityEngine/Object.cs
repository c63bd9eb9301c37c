// Stand-in for UnityEngine.Object: a destroyed object compares equal to null (Unity's "fake
// null"), Instantiate clones a GameObject tree with its components, Destroy acts at the end of
// the frame or after its delay.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        internal static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null, null);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            Engine.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // A child object marks its root as kept here, whereas Unity applies DontDestroyOnLoad
            // only to root objects and warns for a child.
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] result = new T[all.Length];
            Array.Copy(all, result, all.Length);
            return result;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type == typeof(GameObject)) { found.Add(go); continue; }
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) found.Add(c);
                }
            }
            return found.ToArray();
        }
    }

    /// <summary>Deep copy of a GameObject tree; references that point inside the tree are moved to the copies.</summary>
    internal static class Cloner
    {
        public static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = (Object)CloneShallow(original);
                copy.destroyed = false;
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CopyTree(source, map, null);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is MonoBehaviour) RemapFields(pair.Value, map);
            }
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            Engine.Register(clone);
            clone.Activate(true);
            if (original is Component comp) return map[comp];
            return clone;
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, Transform parent)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfValue = source.activeSelf;
            copy.placeholder = source.placeholder;
            copy.authored = source.authored;
            copy.fillDepth = source.fillDepth;
            map[source] = copy;
            Transform t = copy.transform;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            map[source.transform] = t;
            if (parent != null) t.AttachTo(parent);
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component copied = c is MonoBehaviour ? CopyBehaviour((MonoBehaviour)c) : (Component)CloneShallow(c);
                copied.gameObject = copy;
                copied.destroyed = false;
                copy.components.Add(copied);
                map[c] = copied;
            }
            foreach (Transform child in source.transform.children.ToArray())
            {
                CopyTree(child.gameObject, map, t);
            }
            return copy;
        }

        private static object CloneShallow(object o)
        {
            MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            object copy = memberwiseClone.Invoke(o, null);
            if (copy is Component c) c.OnCloned();
            return copy;
        }

        private static MonoBehaviour CopyBehaviour(MonoBehaviour source)
        {
            MonoBehaviour copy = (MonoBehaviour)Activator.CreateInstance(source.GetType(), true);
            foreach (FieldInfo f in SerializedFields(source.GetType()))
            {
                // The value is assigned by reference, so a serializable class instance, or an
                // array or list of non-Object elements, is shared between the original and the
                // copy. Unity gives the copy its own copy of such data.
                f.SetValue(copy, f.GetValue(source));
            }
            copy.enabledValue = source.enabled;
            return copy;
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    // The field's type is not checked here, so a public field of a type Unity does
                    // not serialize, such as a Dictionary, is still copied and remapped.
                    if (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) yield return f;
                }
            }
        }

        private static void RemapFields(Object copy, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(copy.GetType()))
            {
                object value = f.GetValue(copy);
                if (value is Object o && map.TryGetValue(o, out Object mapped))
                {
                    f.SetValue(copy, mapped);
                }
                else if (value is Array array && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                {
                    Array fresh = (Array)array.Clone();
                    for (int i = 0; i < fresh.Length; i++)
                    {
                        if (fresh.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) fresh.SetValue(m, i);
                    }
                    f.SetValue(copy, fresh);
                }
                else if (value is IList list && f.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0]))
                {
                    IList fresh = (IList)Activator.CreateInstance(f.FieldType);
                    foreach (object e in list) fresh.Add(e is Object eo && map.TryGetValue(eo, out Object m) ? m : e);
                    f.SetValue(copy, fresh);
                }
            }
        }
    }
}
