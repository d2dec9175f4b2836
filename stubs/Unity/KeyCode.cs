// Stand-in for UnityEngine's KeyCode (Unity engine, not available here).
namespace UnityEngine
{
    /// <summary>Keyboard keys and mouse buttons.</summary>
    public enum KeyCode
    {
        /// <summary>No key.</summary>
        None = 0,
        /// <summary>Backspace.</summary>
        Backspace = 8,
        /// <summary>Tab.</summary>
        Tab = 9,
        /// <summary>Return.</summary>
        Return = 13,
        /// <summary>Escape.</summary>
        Escape = 27,
        /// <summary>Space bar.</summary>
        Space = 32,
        /// <summary>Letters.</summary>
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        /// <summary>Arrows.</summary>
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        /// <summary>Mouse buttons.</summary>
        Mouse0 = 323, Mouse1, Mouse2
    }
}
