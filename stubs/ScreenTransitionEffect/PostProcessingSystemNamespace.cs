// Stand-in for the namespace of the FENVAFEN post-processing plugin (not available here).
// ScreenTransitionEffectPubSub.cs imports it while the ScreenTransitionEffect type itself is global.
namespace Plugins.FENVAFEN.PostProcessingSystem
{
    /// <summary>Placeholder that makes the imported namespace exist.</summary>
    internal static class PostProcessingSystemNamespace
    {
    }
}
