// Stand-in for the articy:draft Unity runtime's Branch (articy runtime, not available here).
using System.Collections.Generic;

namespace Articy.Unity
{
    /// <summary>
    /// One way on from the paused object: the next object the flow player would pause on (or the
    /// output pin where the flow ends), whether every condition on the way held, and the
    /// instructions to run on the way.
    /// </summary>
    public class Branch
    {
        /// <summary>The object the flow pauses on when this branch is played (an output pin for the end of the flow).</summary>
        public IFlowObject Target { get; internal set; }

        /// <summary>True when every input pin condition on the way held (forecast, without side effects).</summary>
        public bool IsValid { get; internal set; }

        /// <summary>What runs when the branch is played: output pins and instruction nodes, in order.</summary>
        internal List<object> Path { get; set; }
    }
}
