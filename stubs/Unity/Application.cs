// Stand-in for UnityEngine's Application (Unity engine, not available here).
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>Player-wide settings and quitting.</summary>
    public static class Application
    {
        /// <summary>The game's version (a player setting).</summary>
        public static string version { get; set; } = "1.0";

        /// <summary>Folder for saved data: GAME_DATA_PATH, else a folder under the local app data.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Asks the player to quit (sets Engine.IsQuitting).</summary>
        public static void Quit() => Engine.IsQuitting = true;
    }
}
