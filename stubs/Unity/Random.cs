// Stand-in for UnityEngine's Random (Unity engine, not available here).
namespace UnityEngine
{
    /// <summary>Random numbers.</summary>
    public static class Random
    {
        private static readonly System.Random rng = new System.Random();

        /// <summary>An int in [minInclusive, maxExclusive).</summary>
        public static int Range(int minInclusive, int maxExclusive)
            => maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);

        /// <summary>A float in [min, max].</summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }
}
