// Stand-in for UnityEngine's Time (Unity engine, not available here): advanced by Engine.Frame.
namespace UnityEngine
{
    /// <summary>Frame timing.</summary>
    public static class Time
    {
        /// <summary>Scaled seconds the last frame took.</summary>
        public static float deltaTime { get; internal set; }

        /// <summary>Scaled seconds since the start.</summary>
        public static float time { get; internal set; }

        /// <summary>Speed of game time (1 = real time).</summary>
        public static float timeScale { get; set; } = 1f;

        /// <summary>Number of frames run.</summary>
        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            deltaTime = time = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }
}
