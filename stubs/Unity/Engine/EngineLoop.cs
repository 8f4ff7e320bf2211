// Stand-in for Unity's player loop: the host drives frames (Start, Update, coroutines, Invoke, LateUpdate, OnGUI,
// then the frame's Destroy calls), quits and resets the scene. Message methods are found by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly List<Timed> timed = new List<Timed>();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static double lastFrame;

        private class Timed
        {
            public Object target;
            public float due;
            public Action action;
            public bool isInvoke;
        }

        public static void RunFrame()
        {
            double now = clock.Elapsed.TotalSeconds;
            // Real elapsed time with no cap or time scale, while Unity clamps deltaTime at
            // Time.maximumDeltaTime and scales it by Time.timeScale.
            Time.deltaTime = (float)(now - lastFrame);
            Time.time += Time.deltaTime;
            Time.frameCount++;
            lastFrame = now;
            Input.BeginFrame();
            GUI.BeginFrame();

            List<Component> live = LiveComponents();
            foreach (Component c in live)
            {
                if (c.enabledRunning && !c.started)
                {
                    c.started = true;
                    Messages.Send(c, "Start");
                }
            }
            // No FixedUpdate step is run, while Unity calls FixedUpdate on its fixed timestep
            // before Update.
            SendToRunning(live, "Update");
            Coroutines.ResumeAll();
            RunTimed();
            SendToRunning(live, "LateUpdate");
            // OnGUI is sent once a frame here, while Unity sends it at least twice, once for the
            // Layout event and once for each other event such as Repaint.
            SendToRunning(live, "OnGUI");
            // Destroy calls take effect here after OnGUI, while Unity carries them out after the
            // Update loop, before rendering and OnGUI.
            ProcessDestroys();
            Input.EndFrame();
            GUI.EndFrame();
        }

        public static void RunFor(float seconds)
        {
            double end = clock.Elapsed.TotalSeconds + seconds;
            while (clock.Elapsed.TotalSeconds < end) TimedFrame();
        }

        public static bool RunUntil(Func<bool> done, float timeoutSeconds)
        {
            double end = clock.Elapsed.TotalSeconds + timeoutSeconds;
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds >= end) return done();
                TimedFrame();
            }
            return true;
        }

        // One frame, then a sleep to keep about 60 frames a second.
        private static void TimedFrame()
        {
            double start = clock.Elapsed.TotalSeconds;
            RunFrame();
            int rest = (int)((1.0 / 60 - (clock.Elapsed.TotalSeconds - start)) * 1000);
            if (rest > 0) Thread.Sleep(rest);
        }

        /// <summary>The scene's roots, the ones the scripts made included: for the host to walk the scene.</summary>
        public static List<GameObject> SceneRoots()
        {
            return new List<GameObject>(roots);
        }

        /// <summary>
        /// Only OnApplicationQuit is sent, while Unity goes on to send OnDisable and OnDestroy as
        /// the scene unloads.
        /// </summary>
        public static void Quit()
        {
            foreach (GameObject root in roots.ToArray())
                foreach (Component c in AllComponents(root)) Messages.Send(c, "OnApplicationQuit");
        }

        public static void Reset()
        {
            // Objects are marked destroyed without OnDisable or OnDestroy, which Unity sends when
            // a scene is unloaded.
            foreach (GameObject root in roots) foreach (Component c in AllComponents(root)) { c.destroyed = true; c.owner.destroyed = true; }
            roots.Clear();
            destroyQueue.Clear();
            timed.Clear();
            Coroutines.running.Clear();
            Resources.registered.Clear();
            Input.Clear();
            GUI.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.frameCount = 0;
            lastFrame = clock.Elapsed.TotalSeconds;
        }

        // A template leaves the scene without messages; its copies start afresh.
        internal static void Silence(GameObject root)
        {
            foreach (Component c in AllComponents(root))
            {
                c.enabledRunning = false;
                if (c is MonoBehaviour m) Coroutines.StopAll(m);
                timed.RemoveAll(t => t.target == (object)c);
            }
        }

        private static List<Component> AllComponents(GameObject o)
        {
            List<Component> list = new List<Component>(o.components);
            foreach (Transform child in o.transform.children) list.AddRange(AllComponents(child.owner));
            return list;
        }

        private static List<Component> LiveComponents()
        {
            List<Component> list = new List<Component>();
            foreach (GameObject root in roots) if (root.Live) AddLive(root, list);
            return list;
        }

        private static void AddLive(GameObject o, List<Component> list)
        {
            list.AddRange(o.components);
            foreach (Transform child in o.transform.children) if (child.owner.activeSelf) AddLive(child.owner, list);
        }

        private static void SendToRunning(List<Component> components, string message)
        {
            foreach (Component c in components) if (c.enabledRunning && c.started && !c.destroyed) Messages.Send(c, message);
        }

        internal static void AddTimed(Object target, float delay, Action action, bool isInvoke)
        {
            timed.Add(new Timed { target = target, due = Time.time + delay, action = action, isInvoke = isInvoke });
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            AddTimed(target, delay, () =>
            {
                if (!Messages.Call(target, method, null)) Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
            }, true);
        }

        internal static void CancelInvokes(MonoBehaviour target)
        {
            timed.RemoveAll(t => t.isInvoke && t.target == (object)target);
        }

        private static void RunTimed()
        {
            List<Timed> due = timed.FindAll(t => t.due <= Time.time);
            timed.RemoveAll(t => t.due <= Time.time);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (Timed t in due) if (!t.target.destroyed) t.action();
        }

        internal static void QueueDestroy(Object obj)
        {
            if ((object)obj == null || obj.destroyed || obj.destroyQueued) return;
            obj.destroyQueued = true;
            destroyQueue.Add(obj);
        }

        private static void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.owner);
                foreach (Component c in g.components.ToArray()) EndComponent(c);
                if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
                else roots.Remove(g);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
                return;
            }
            else if (obj is Component c)
            {
                EndComponent(c);
                c.owner.components.Remove(c);
            }
            obj.destroyed = true;
        }

        private static void EndComponent(Component c)
        {
            if (c.enabledRunning)
            {
                c.enabledRunning = false;
                Messages.Send(c, "OnDisable");
            }
            if (c.awoken) Messages.Send(c, "OnDestroy");
            c.destroyed = true;
            timed.RemoveAll(t => t.target == (object)c);
            if (c is MonoBehaviour m) Coroutines.StopAll(m);
        }
    }

    // Message methods by name, any access level, in the class or its bases; cached per type.
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        private static MethodInfo[] Find(Type type, string name)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != null; t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
                found = list.ToArray();
                cache[(type, name)] = found;
                return found;
            }
        }

        // A lifecycle message: the parameterless method, if any; an IEnumerator one runs as a coroutine.
        internal static void Send(Component c, string name)
        {
            foreach (MethodInfo m in Find(c.GetType(), name))
            {
                if (m.GetParameters().Length != 0) continue;
                object result = Invoke(c, m, new object[0]);
                // Any message returning IEnumerator runs as a coroutine here; in Unity, Awake and
                // Update cannot be coroutines.
                if (result is System.Collections.IEnumerator routine && c is MonoBehaviour mb) Coroutines.Start(mb, routine);
                return;
            }
        }

        // SendMessage / Invoke: the method taking arg (or, without arg, the parameterless one first); false if there is none.
        internal static bool Call(Component c, string name, object arg)
        {
            MethodInfo[] methods = Find(c.GetType(), name);
            foreach (bool withArg in arg != null ? new[] { true, false } : new[] { false, true })
            {
                foreach (MethodInfo m in methods)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (!withArg && ps.Length == 0) Invoke(c, m, new object[0]);
                    else if (withArg && ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) Invoke(c, m, new object[] { arg });
                    else continue;
                    return true;
                }
            }
            return false;
        }

        private static object Invoke(Component c, MethodInfo m, object[] args)
        {
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return null;
            }
        }
    }
}
