// Stand-in for the articy:draft Unity runtime's FlowPlayerFinishFlags (articy runtime, not available here).
namespace Articy.Unity
{
    /// <summary>Options of ArticyFlowPlayer.FinishCurrentPausedObject.</summary>
    public enum FlowPlayerFinishFlags
    {
        /// <summary>Finish normally.</summary>
        None = 0,
        /// <summary>Finish even if the flow is in the middle of something (the object is left at once).</summary>
        ForceFinish = 1
    }
}
