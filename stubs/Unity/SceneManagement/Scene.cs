// Stand-in for UnityEngine.SceneManagement's Scene (Unity engine, not available here).

namespace UnityEngine.SceneManagement
{
    /// <summary>A handle to a loaded scene.</summary>
    public struct Scene
    {
        internal readonly SceneData data;

        internal Scene(SceneData data) { this.data = data; }

        /// <summary>The scene's name (null for an invalid scene).</summary>
        public string name => data?.name;

        /// <summary>True once loaded and until unloaded.</summary>
        public bool isLoaded => data != null && data.isLoaded;

        /// <summary>Index in the build settings (-1: registered by name only).</summary>
        public int buildIndex => data?.buildIndex ?? -1;

        /// <summary>Unique handle.</summary>
        public int handle => data?.handle ?? 0;

        /// <summary>True for a scene that exists.</summary>
        public bool IsValid() => data != null;

        /// <summary>Same scene.</summary>
        public static bool operator ==(Scene a, Scene b) => a.data == b.data;
        /// <summary>Different scenes.</summary>
        public static bool operator !=(Scene a, Scene b) => a.data != b.data;
        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is Scene s && s.data == data;
        /// <inheritdoc/>
        public override int GetHashCode() => handle;
    }
}
