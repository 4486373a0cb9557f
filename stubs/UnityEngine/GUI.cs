// Stands in for the Unity engine: the immediate-mode GUI of the debug panels. Nothing is drawn;
// controls hand back the values they are given, and the skin's styles hold their settings.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle box { get; set; } = new GUIStyle();
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle toggle { get; set; } = new GUIStyle();
        public GUIStyle window { get; set; } = new GUIStyle();
        public GUIStyle horizontalSlider { get; set; } = new GUIStyle();
        public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbarThumb { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbarThumb { get; set; } = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin();
        public static Color contentColor { get; set; } = Color.white;
        /// <summary>The labels of the last OnGUI pass, with their places.</summary>
        public static readonly List<KeyValuePair<Rect, string>> labels = new List<KeyValuePair<Rect, string>>();
        /// <summary>
        /// Records the label instead of drawing it, unlike Unity.
        /// </summary>
        public static void Label(Rect position, string text) { labels.Add(new KeyValuePair<Rect, string>(position, text)); }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginVertical() { }
        public static void EndVertical() { }
        public static void Space(float pixels) { }
        public static void Label(string text) { }
        /// <summary>
        /// Returns the value unchanged, since nothing can be clicked; Unity's toggle flips it when
        /// clicked.
        /// </summary>
        public static bool Toggle(bool value, string text) { return value; }
        public static float HorizontalSlider(float value, float leftValue, float rightValue) { return Mathf.Clamp(value, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue)); }
    }
}
