// Stand-in for UnityEngine.SceneManagement's LoadSceneMode (Unity engine, not available here).
namespace UnityEngine.SceneManagement
{
    /// <summary>How a scene is loaded.</summary>
    public enum LoadSceneMode
    {
        /// <summary>Unloads the other scenes first.</summary>
        Single,
        /// <summary>Adds the scene to the loaded ones.</summary>
        Additive
    }
}
