// Stand-in for UnityEngine's yield instructions (Unity engine, not available here).
using System;
using System.Collections;

namespace UnityEngine
{
    /// <summary>Base of the values a coroutine yields to wait.</summary>
    public class YieldInstruction { }

    /// <summary>Waits the given seconds of scaled game time.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        /// <summary>Waits the seconds (scaled time).</summary>
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Waits until the end of the frame.</summary>
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A wait checked once a frame through keepWaiting.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        /// <summary>True while the coroutine should keep waiting.</summary>
        public abstract bool keepWaiting { get; }
        /// <summary>Null: the wait yields frames.</summary>
        public object Current => null;
        /// <summary>Keeps waiting while keepWaiting.</summary>
        public bool MoveNext() => keepWaiting;
        /// <summary>Nothing to reset.</summary>
        public virtual void Reset() { }
    }

    /// <summary>Waits until the predicate is true (checked once a frame).</summary>
    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;
        /// <summary>Waits for the predicate.</summary>
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        /// <summary>True while the predicate is false.</summary>
        public override bool keepWaiting => !predicate();
    }

    /// <summary>Waits while the predicate is true (checked once a frame).</summary>
    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;
        /// <summary>Waits on the predicate.</summary>
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        /// <summary>True while the predicate is true.</summary>
        public override bool keepWaiting => predicate();
    }
}
