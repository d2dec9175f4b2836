// Stand-in for the namespaces of IntoTheDev's Object Pooling (ToolBox.Pools) and of the Toolbox package (not available here).
// DataManagerUI.cs and MinigameBendeController.cs import them but use none of their types; a namespace needs a type to exist.
namespace ToolBox.Pools
{
    /// <summary>Placeholder that makes the imported namespace exist.</summary>
    internal static class PoolsNamespace
    {
    }
}

namespace Toolbox
{
    /// <summary>Placeholder that makes the imported namespace exist.</summary>
    internal static class ToolboxNamespace
    {
    }
}
