// Stand-in for Unity's coroutines: YieldInstruction, WaitForSeconds, Coroutine, AsyncOperation and the scheduler that
// resumes them once a frame (null: next frame; WaitForSeconds; WWW: when done; a nested IEnumerator; a Coroutine).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// Has no isDone or progress here, unlike Unity's AsyncOperation.
    /// </summary>
    public class AsyncOperation : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal Func<bool> wait;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
    }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            running.Add(c);
            Step(c);
            return c;
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in running) if (c.owner == (object)owner) c.done = true;
        }

        internal static void ResumeAll()
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.Live) c.done = true;
                else Step(c);
            }
            running.RemoveAll(c => c.done);
        }

        // Runs the coroutine up to its next wait.
        private static void Step(Coroutine c)
        {
            while (!c.done)
            {
                if (c.wait != null && !c.wait()) return;
                c.wait = null;
                IEnumerator top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    c.done = true;
                    return;
                }
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                // Any other value, an AsyncOperation included, resumes next frame here, while
                // Unity waits for an AsyncOperation to finish and resumes WaitForEndOfFrame within
                // the same frame.
                if (current is WaitForSeconds w) { float until = Time.time + w.seconds; c.wait = () => Time.time >= until; }
                else if (current is WWW www) c.wait = () => www.isDone;
                else if (current is Coroutine other) c.wait = () => other.done;
                else { int frame = Time.frameCount; c.wait = () => Time.frameCount > frame; }
                return;
            }
        }
    }
}
