// Stand-in for UnityEngine's Resources (Unity engine, not available here): art is missing, so sprites are blank placeholders.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Loads assets by path.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        /// <summary>The asset at the path: a blank Sprite named after the path's last part (the art is not here); other types give null.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (cache.TryGetValue(path, out Object o)) return o as T;
            if (typeof(T) != typeof(Sprite)) return null;
            var sprite = new Sprite { name = path.Substring(path.LastIndexOf('/') + 1) };
            cache[path] = sprite;
            return sprite as T;
        }
    }
}
