// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the messages (Awake, OnEnable,
// Start, Update, ...) are found by reflection and run by the frame loop in Engine; Invoke,
// InvokeRepeating and coroutines run on game time.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
            internal set { owner = value; }
        }

        public Transform transform { get { return owner.transform; } }

        public override string name
        {
            get { return owner != null ? owner.name : base.name; }
            set { if (owner != null) owner.name = value; else base.name = value; }
        }

        /// <summary>Hook for an engine component copied by Instantiate.</summary>
        internal virtual void OnCloned() { }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public Component GetComponent(string type) { return owner.GetComponent(type); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
        public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        internal bool awoken;
        internal bool enableCalled;
        internal bool started;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                Refresh();
            }
        }

        public bool isActiveAndEnabled { get { return enableCalled; } }

        /// <summary>Runs Awake, OnEnable or OnDisable as the object's state now asks.</summary>
        internal void Refresh()
        {
            if (destroyed || owner == null) return;
            bool live = owner.inScene && owner.activeInHierarchy;
            if (live && !awoken)
            {
                awoken = true;
                Engine.Call(this, "Awake", null);
                if (destroyed || !owner.inScene || !owner.activeInHierarchy) return;
            }
            bool shouldRun = live && enabledValue;
            if (shouldRun && !enableCalled)
            {
                enableCalled = true;
                Engine.Enabled(this);
                Engine.Call(this, "OnEnable", null);
            }
            else if (!shouldRun && enableCalled)
            {
                enableCalled = false;
                Engine.Disabled(this);
                Engine.Call(this, "OnDisable", null);
            }
            if (!live && this is MonoBehaviour mb) Engine.StopCoroutines(mb, null);
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal object waitFor;
        internal double resumeAt;
        internal bool done;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = Engine.Invoke(this, methodName, value) as IEnumerator;
            if (routine == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Engine.StartCoroutine(this, routine, methodName);
        }
        public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.stack.Contains(routine)); }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
    }
}
