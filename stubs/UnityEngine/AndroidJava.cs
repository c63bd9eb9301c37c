// Stand-in for Unity's Java bridge (AndroidJavaObject, AndroidJavaClass) and for the Java side's
// com.unity3d.player.UnityPlayer: each call on a Java class is handed to the stand-in registered
// for that class name (stubs/Sdk registers the device's classes), and UnitySendMessage reaches the
// named object at the start of the next frame, as on a phone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A Java class of the device, as a stand-in answers it: its static methods and fields.</summary>
    public abstract class AndroidJavaStandIn
    {
        public abstract object CallStatic(string methodName, object[] args);

        public virtual object GetStatic(string fieldName)
        {
            Debug.LogError("java.lang.NoSuchFieldError: " + fieldName);
            return null;
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        private static readonly Dictionary<string, AndroidJavaStandIn> standIns = new Dictionary<string, AndroidJavaStandIn>
        {
            { UnityPlayer.ClassName, new UnityPlayer.JavaClass() },
        };

        private readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        /// <summary>Makes the stand-in answer the calls on that Java class.</summary>
        public static void Register(string className, AndroidJavaStandIn standIn)
        {
            standIns[className] = standIn;
        }

        private AndroidJavaStandIn StandIn()
        {
            AndroidJavaStandIn standIn;
            if (standIns.TryGetValue(className, out standIn)) return standIn;
            Debug.LogError("java.lang.ClassNotFoundException: " + className);
            return null;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            StandIn()?.CallStatic(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            AndroidJavaStandIn standIn = StandIn();
            object result = standIn == null ? null : standIn.CallStatic(methodName, args);
            return result == null ? default(T) : (T)result;
        }

        public T GetStatic<T>(string fieldName)
        {
            AndroidJavaStandIn standIn = StandIn();
            object result = standIn == null ? null : standIn.GetStatic(fieldName);
            return result == null ? default(T) : (T)result;
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    /// <summary>The Java side's UnityPlayer: the current activity, and the messages it sends the game.</summary>
    public static class UnityPlayer
    {
        public const string ClassName = "com.unity3d.player.UnityPlayer";

        private static readonly List<string[]> pending = new List<string[]>();
        private static readonly AndroidJavaObject activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

        /// <summary>Delivered at the start of the next frame: GameObject.Find(objectName).SendMessage(methodName, message).</summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            pending.Add(new[] { objectName, methodName, message });
        }

        internal static void Deliver()
        {
            string[][] messages = pending.ToArray();
            pending.Clear();
            foreach (string[] m in messages)
            {
                GameObject go = GameObject.Find(m[0]);
                if (go == null)
                {
                    Debug.LogError("SendMessage: object " + m[0] + " not found!");
                    continue;
                }
                go.SendMessage(m[1], m[2]);
            }
        }

        internal static void Reset()
        {
            pending.Clear();
        }

        internal sealed class JavaClass : AndroidJavaStandIn
        {
            public override object CallStatic(string methodName, object[] args)
            {
                Debug.LogError("java.lang.NoSuchMethodError: " + methodName);
                return null;
            }

            public override object GetStatic(string fieldName)
            {
                return fieldName == "currentActivity" ? activity : base.GetStatic(fieldName);
            }
        }
    }
}
