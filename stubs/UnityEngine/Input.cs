// Stand-in for UnityEngine.Input: the host holds keys and mouse buttons for a number of frames;
// GetKeyDown/GetKeyUp are true on the first and the released frame. Axes: "Horizontal" and
// "Vertical" from the arrow keys and WASD, "MScroll" (the mouse wheel) from the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        static Dictionary<KeyCode, int> holds = new Dictionary<KeyCode, int>();
        static HashSet<KeyCode> now = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        /// <summary>The mouse wheel's movement this frame.</summary>
        public static float mouseScroll { get; set; }

        internal static void Reset()
        {
            holds = new Dictionary<KeyCode, int>();
            now = new HashSet<KeyCode>(); before = new HashSet<KeyCode>();
            mousePosition = Vector3.zero; mouseScroll = 0;
        }

        /// <summary>Holds a key (or KeyCode.Mouse0-2) for the given number of frames.</summary>
        public static void Hold(KeyCode key, int frames) => holds[key] = Math.Max(1, frames);

        internal static void BeginFrame()
        {
            before = now;
            now = new HashSet<KeyCode>(holds.Where(h => h.Value > 0).Select(h => h.Key));
        }

        internal static void EndFrame()
        {
            foreach (var k in holds.Keys.ToList())
                if (--holds[k] <= 0) holds.Remove(k);
            mouseScroll = 0;
        }

        public static bool GetKey(KeyCode key) => now.Contains(key);
        public static bool GetKeyDown(KeyCode key) => now.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !now.Contains(key) && before.Contains(key);
        public static bool GetMouseButton(int b) => GetKey(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonDown(int b) => GetKeyDown(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonUp(int b) => GetKeyUp(KeyCode.Mouse0 + b);

        /// <summary>
        /// No smoothing is applied, so this gives the raw value; Unity's GetAxis eases keyboard
        /// axes toward their target over several frames.
        /// </summary>
        public static float GetAxis(string name) => GetAxisRaw(name);
        public static float GetAxisRaw(string name)
        {
            switch (name)
            {
                case "Horizontal": return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1 : 0);
                case "Vertical": return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1 : 0);
                case "MScroll": case "Mouse ScrollWheel": return mouseScroll;
                // The mouse axes are always 0 here; Unity reports the mouse movement for the
                // frame.
                case "Mouse X": case "Mouse Y": return 0;
                default: throw new ArgumentException("Input Axis " + name + " is not setup.");
            }
        }
        public static Touch[] touches => new Touch[0];
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
    }
}
