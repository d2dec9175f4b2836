// Stand-in for UnityEngine's AsyncOperation (Unity engine, not available here): finished by the frame loop.
using System;

namespace UnityEngine
{
    /// <summary>An operation (scene load/unload) finishing over a few frames.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal Action work;

        /// <summary>True once the operation has finished.</summary>
        public bool isDone { get; internal set; }

        /// <summary>Progress 0..1 (a load waits at 0.9 while allowSceneActivation is false).</summary>
        public float progress { get; internal set; }

        /// <summary>When false, a scene load stops at 0.9 until set true.</summary>
        public bool allowSceneActivation { get; set; } = true;

        /// <summary>Raised when the operation finishes.</summary>
        public event Action<AsyncOperation> completed;

        internal void Finish()
        {
            work?.Invoke();
            progress = 1f;
            isDone = true;
            completed?.Invoke(this);
        }
    }
}
