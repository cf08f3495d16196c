// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUISkin, GUIStyle, GUIContent): nothing
// is drawn; each frame's labels and buttons are recorded for the host, and a button answers true
// when that frame's click lies in its rect. Text is measured from its length and font size.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { MiddleLeft, MiddleCenter }
    public enum FontStyle { Normal, Bold }

    public class GUIContent
    {
        public string text;
        public GUIContent(string text) { this.text = text; }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public Font font;
        public int fontSize;
        public TextAnchor alignment;
        public FontStyle fontStyle;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle() { }

        public GUIStyle(GUIStyle other)
        {
            font = other.font;
            fontSize = other.fontSize;
            alignment = other.alignment;
            fontStyle = other.fontStyle;
            normal.textColor = other.normal.textColor;
        }

        public Vector2 CalcSize(GUIContent content) => new Vector2(content.text.Length * fontSize * 0.6f, fontSize * 1.2f);
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public struct Drawn
        {
            public string kind, text;
            public Rect rect;
            public override string ToString() => $"{kind} \"{text}\" {rect}";
        }

        public static GUISkin skin = new GUISkin();
        public static readonly List<Drawn> drawn = new List<Drawn>();
        internal static Vector2? click;

        public static void Label(Rect position, string text, GUIStyle style) => drawn.Add(new Drawn { kind = "label", text = text, rect = position });

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add(new Drawn { kind = "button", text = text, rect = position });
            return click.HasValue && position.Contains(click.Value);
        }
    }
}
