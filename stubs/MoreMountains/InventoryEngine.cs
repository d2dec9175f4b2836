// Stand-in for the namespace of MoreMountains' InventoryEngine (asset package, not available here).
// The game imports the namespace (SceneSettings.cs) but uses none of its types; a namespace needs a type to exist.
namespace MoreMountains.InventoryEngine
{
    /// <summary>Placeholder that makes the imported namespace exist.</summary>
    internal static class InventoryEngineNamespace
    {
    }
}
