// Stand-in for UnityEngine's FindObjectsSortMode and FindObjectsInactive enums (Unity engine, not available here).
namespace UnityEngine
{
    /// <summary>Sort order of FindObjectsByType results.</summary>
    public enum FindObjectsSortMode
    {
        /// <summary>No sorting.</summary>
        None,
        /// <summary>Sorted by instance id.</summary>
        InstanceID
    }

    /// <summary>Whether FindObjectsByType includes inactive objects.</summary>
    public enum FindObjectsInactive
    {
        /// <summary>Skip inactive objects.</summary>
        Exclude,
        /// <summary>Include inactive objects.</summary>
        Include
    }
}
