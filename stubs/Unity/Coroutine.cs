// Stand-in for UnityEngine's Coroutine (Unity engine, not available here): a running routine stepped by Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Handle of a running coroutine.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        private int yieldFrame;
        private float resumeAt = float.NegativeInfinity;
        private int endOfFrame = -1;
        private Coroutine waitCoroutine;
        private AsyncOperation waitOperation;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.methodName = methodName;
            stack.Push(routine);
        }

        internal void Stop()
        {
            done = true;
            stack.Clear();
        }

        internal bool ReadyInUpdate()
        {
            if (done || endOfFrame >= 0 || Time.frameCount <= yieldFrame) return false;
            if (waitCoroutine != null) return waitCoroutine.done;
            if (waitOperation != null) return waitOperation.isDone;
            return Time.time >= resumeAt;
        }

        internal bool ReadyAtEndOfFrame() => !done && endOfFrame >= 0 && Time.frameCount >= endOfFrame;

        internal void Run()
        {
            waitCoroutine = null;
            waitOperation = null;
            resumeAt = float.NegativeInfinity;
            endOfFrame = -1;
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (done) return;
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                yieldFrame = Time.frameCount;
                // Any yielded value not matched below, null included, only waits for the next
                // frame's update pass. This loop has no fixed-update step, so nothing resumes
                // after physics as a WaitForFixedUpdate does in Unity.
                switch (y)
                {
                    case Coroutine c: waitCoroutine = c; break;
                    case AsyncOperation op: waitOperation = op; break;
                    case WaitForSeconds w: resumeAt = Time.time + w.seconds; break;
                    case WaitForEndOfFrame _: endOfFrame = Engine.InFrame && !Engine.InEndOfFrame ? Time.frameCount : Time.frameCount + 1; break;
                }
                return;
            }
        }
    }
}
