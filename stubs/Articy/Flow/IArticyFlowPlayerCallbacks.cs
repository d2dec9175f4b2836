// Stand-in for the articy:draft Unity runtime's IArticyFlowPlayerCallbacks (articy runtime, not available here).
using System.Collections.Generic;

namespace Articy.Unity
{
    /// <summary>Components on the flow player's GameObject that follow the flow.</summary>
    public interface IArticyFlowPlayerCallbacks
    {
        /// <summary>The flow paused on aObject; null when the flow has ended.</summary>
        void OnFlowPlayerPaused(IFlowObject aObject);

        /// <summary>The ways on from the paused object (empty when the flow has ended).</summary>
        void OnBranchesUpdated(IList<Branch> aBranches);
    }
}
