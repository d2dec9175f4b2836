// Stand-in for the native scene record behind UnityEngine.SceneManagement.Scene (Unity engine, not available here).
namespace UnityEngine.SceneManagement
{
    /// <summary>A loaded scene's state.</summary>
    internal sealed class SceneData
    {
        private static int nextHandle;
        internal readonly int handle = ++nextHandle;
        internal string name;
        internal int buildIndex = -1;
        internal bool isLoaded;
    }
}
