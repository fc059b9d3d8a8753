// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI. Nothing is drawn; what each
// OnGUI call would draw is kept as text for the host (Host.Drawn), and a button reports this frame's click.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { MiddleCenter }

    public enum ScaleMode { StretchToFill }

    public sealed class GUIStyleState
    {
        public Color textColor;
    }

    public sealed class GUIStyle
    {
        public int fontSize;
        public Font font;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    public sealed class GUISkin
    {
        public GUIStyle label = new GUIStyle();
        public Font font;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color contentColor = Color.white;
        public static int depth;

        internal static List<string> drawn = new List<string>();

        public static void Label(Rect position, string text) { drawn.Add(text); }
        public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }

        /// <summary>True when this frame's click falls in the rect (GUI y runs down from the top).</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add("[" + text + "]");
            Vector3 m = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
        }

        public static void DrawTexture(Rect position, Texture image) { drawn.Add("<" + (image ? image.name : "") + ">"); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }
    }
}
