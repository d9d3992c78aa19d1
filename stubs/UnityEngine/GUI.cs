// Stand-in for the engine's immediate-mode GUI (UnityEngine.GUI, GUIStyle, GUIContent, GUISkin,
// GUITexture): nothing is rendered; each Box and Button is recorded with its screen rectangle,
// text, image and text colour, and a pending tap is handed to the first enabled Button that
// holds it.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperCenter, MiddleCenter }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState();
        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            font = other.font;
            alignment = other.alignment;
            normal.textColor = other.normal.textColor;
            hover.textColor = other.hover.textColor;
        }
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public class GUIContent
    {
        public string text;
        public Texture image;
        public GUIContent(string text, Texture image, string tooltip) { this.text = text; this.image = image; }
    }

    public class GUITexture : Behaviour
    {
        // Screen rectangle in pixels, origin bottom-left.
        public Rect pixelInset;
        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public static class GUI
    {
        public class Drawn
        {
            public string kind, text, image;
            public Color color;
            public Rect rect;
        }

        public static GUISkin skin = new GUISkin();
        public static Color backgroundColor = Color.white;
        public static bool enabled = true;
        // What this frame's OnGUI calls drew, and the tap (origin top-left) waiting for a Button.
        public static List<Drawn> drawn = new List<Drawn>();
        public static Vector2? tap;
        static List<Vector2> groups = new List<Vector2>();

        static Rect Place(Rect r)
        {
            foreach (Vector2 g in groups) { r.x += g.x; r.y += g.y; }
            return r;
        }
        static Rect Record(string kind, Rect position, string text, Texture image, GUIStyle style)
        {
            Rect r = Place(position);
            drawn.Add(new Drawn { kind = kind, text = text, image = image == null ? null : image.name, color = style.normal.textColor, rect = r });
            return r;
        }

        public static void BeginGroup(Rect position) { groups.Add(new Vector2(position.x, position.y)); }
        public static void EndGroup() { groups.RemoveAt(groups.Count - 1); }

        public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text, null, style); }

        public static bool Button(Rect position, string text, GUIStyle style) { return Press(Record("Button", position, text, null, style)); }
        public static bool Button(Rect position, GUIContent content) { return Press(Record("Button", position, content.text, content.image, skin.button)); }

        static bool Press(Rect r)
        {
            if (!enabled || tap == null || !r.Contains(tap.Value)) return false;
            tap = null;
            return true;
        }

        internal static void Begin() { enabled = true; groups.Clear(); }
    }
}
