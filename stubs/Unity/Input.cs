// Stand-in for UnityEngine's legacy Input (Unity engine, not available here): fed by Engine.PressKey and Engine.MousePosition.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keyboard and mouse state of the current frame.</summary>
    public static class Input
    {
        internal static HashSet<KeyCode> queued = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> up = new HashSet<KeyCode>();

        /// <summary>Mouse position in screen pixels.</summary>
        public static Vector3 mousePosition => Engine.MousePosition;

        /// <summary>True in the frame the key was pressed.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>True while the key is held (a press lasts one frame here).</summary>
        public static bool GetKey(KeyCode key) => down.Contains(key);

        /// <summary>True in the frame the key was released.</summary>
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        /// <summary>True in the frame the mouse button was pressed.</summary>
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);

        /// <summary>True while the mouse button is held.</summary>
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);

        /// <summary>True in the frame the mouse button was released.</summary>
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        internal static void BeginFrame()
        {
            lock (queued)
            {
                up = down;
                down = queued;
                queued = new HashSet<KeyCode>();
            }
        }

        internal static void Reset()
        {
            lock (queued) { queued.Clear(); down = new HashSet<KeyCode>(); up = new HashSet<KeyCode>(); }
        }
    }
}
