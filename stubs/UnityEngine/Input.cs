// Stands in for the Unity engine's input: a settable device. The host example or a test sets the
// keys, buttons, axes, pointer, touches and orientation; the game reads them as Unity would.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, A = 97, Q = 113, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>
    /// A key or button set down (or up) shows as pressed (or released) in the next frame that runs,
    /// as Unity reads the device once at the start of a frame.
    /// </summary>
    public static class Input
    {
        class Button { public bool held; public int changedFrame = -1; }
        static readonly Dictionary<KeyCode, Button> keys = new Dictionary<KeyCode, Button>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }
        public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.LandscapeLeft;
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        public static void SetKey(KeyCode key, bool down)
        {
            Button b;
            if (!keys.TryGetValue(key, out b)) keys[key] = b = new Button();
            if (b.held == down) return;
            b.held = down;
            b.changedFrame = Time.frameCount + 1;
        }
        public static void SetMouseButton(int button, bool down) { SetKey(KeyCode.Mouse0 + button, down); }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        static Button Get(KeyCode key) { Button b; return keys.TryGetValue(key, out b) ? b : new Button(); }
        public static bool GetKey(KeyCode key) { return Get(key).held; }
        public static bool GetKeyDown(KeyCode key) { Button b = Get(key); return b.held && b.changedFrame == Time.frameCount; }
        public static bool GetKeyUp(KeyCode key) { Button b = Get(key); return !b.held && b.changedFrame == Time.frameCount; }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
    }
}
