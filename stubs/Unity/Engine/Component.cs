// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: what is attached to a GameObject, its lifecycle
// messages (found by name, as Unity does), coroutines and Invoke.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;
        [NonSerialized] internal bool enabledRunning; // OnEnable called, OnDisable not yet

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        internal override string GetName() { return owner != null ? owner.name : base.GetName(); }
        internal override void SetName(string value) { if (owner != null) owner.name = value; else base.SetName(value); }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }

        internal virtual bool IsEnabled { get { return true; } }

        // Brings the lifecycle up to date with the object's state: Awake once live, then OnEnable/OnDisable on changes.
        internal void Refresh()
        {
            if (destroyed || owner == null) return;
            bool live = owner.Live;
            if (live && !awoken)
            {
                awoken = true;
                Messages.Send(this, "Awake");
                if (destroyed || owner == null) return;
                live = owner.Live;
            }
            if (!live && this is MonoBehaviour m) Coroutines.StopAll(m);
            bool run = live && IsEnabled;
            if (run && !enabledRunning)
            {
                enabledRunning = true;
                Messages.Send(this, "OnEnable");
            }
            else if (!run && enabledRunning)
            {
                enabledRunning = false;
                Messages.Send(this, "OnDisable");
            }
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                Refresh();
            }
        }

        internal override bool IsEnabled { get { return isEnabled; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine);
        }

        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time); }

        /// <summary>
        /// Unity also has CancelInvoke(string) to cancel one method's invokes; only the form that
        /// cancels all is here.
        /// </summary>
        public void CancelInvoke() { EngineLoop.CancelInvokes(this); }
    }
}
