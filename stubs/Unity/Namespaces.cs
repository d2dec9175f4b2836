// Stand-in for UnityEngine.PlayerLoop and UnityEngine.Serialization (Unity engine, not available here): imported but unused by the code.
namespace UnityEngine.PlayerLoop
{
    /// <summary>Marker so the namespace exists (the code imports it but uses nothing from it).</summary>
    internal static class NamespaceMarker { }
}

namespace UnityEngine.Serialization
{
    /// <summary>Marker so the namespace exists (the code imports it but uses nothing from it).</summary>
    internal static class NamespaceMarker { }
}
