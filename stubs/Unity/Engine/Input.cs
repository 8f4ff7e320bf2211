// Stand-in for UnityEngine.Input and UnityEngine.GUI: the keys, mouse and button presses the host sets for a frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Input
    {
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetKey(KeyCode key) { return held.Contains(key) || down.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        // Host: the key goes down during the next frame.
        public static void PressKey(KeyCode k) { pressed.Add(k); }

        // Host: the key is held until released.
        public static void SetKey(KeyCode k, bool held)
        {
            if (held) Input.held.Add(k);
            else Input.held.Remove(k);
        }

        public static void SetMousePosition(Vector3 p) { mousePosition = p; }

        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            pressed.Clear();
        }

        internal static void EndFrame() { down.Clear(); }

        internal static void Clear()
        {
            pressed.Clear();
            down.Clear();
            held.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public class GUI
    {
        private static readonly List<string> pending = new List<string>();
        private static readonly List<string> current = new List<string>();

        // True once in the frame after the host pressed the button with this text.
        public static bool Button(Rect position, string text) { return current.Remove(text); }

        // Host: press the button with this text in the next frame.
        public static void Press(string text) { pending.Add(text); }

        internal static void BeginFrame()
        {
            current.AddRange(pending);
            pending.Clear();
        }

        internal static void EndFrame() { current.Clear(); }

        internal static void Clear()
        {
            pending.Clear();
            current.Clear();
        }
    }
}
