// Stand-in for the Unity engine: immediate-mode GUI calls draw nothing, but each one is listed, and
// a button reports the host's tap inside it.
namespace UnityEngine
{
    public static class GUI
    {
        internal static List<string> drawn = new List<string>();
        static Vector2 offset;
        static Rect? view;

        public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text, style);
        public static void Box(Rect position, string text, GUIStyle style = null) => Draw("Box", position, text, style);
        /// <summary>
        /// This draws nothing and returns true whenever this frame's host tap lies inside the rect,
        /// unlike Unity, which renders the button and reports a mouse click.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style = null) => Draw("Button", position, text, style);

        // The scroll position is clamped to the content's size less the view's.
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            scrollPosition.x = Math.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
            scrollPosition.y = Math.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
            offset = new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y);
            view = position;
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            offset = new Vector2();
            // Only one view is kept, so scroll views do not nest here, unlike Unity.
            view = null;
        }

        static bool Draw(string kind, Rect r, string text, GUIStyle style)
        {
            r.x += offset.x;
            r.y += offset.y;
            if (view is Rect v && (r.x + r.width <= v.x || r.x >= v.x + v.width || r.y + r.height <= v.y || r.y >= v.y + v.height))
                return false;
            var line = $"{kind} {r} \"{text}\"";
            if (style?.font != null) line += " font " + style.font;
            if (style?.normal.background != null) line += " background " + style.normal.background;
            drawn.Add(line);
            return Input.tap is Vector2 tap && r.Contains(tap);
        }
    }

    [Serializable]
    public class GUIStyle
    {
        public Font font;
        public GUIStyleState normal = new GUIStyleState();
        public override string ToString() => $"GUIStyle font {font?.name ?? "none"}";
    }

    [Serializable]
    public class GUIStyleState
    {
        public Texture2D background;
    }

    public static class GUIUtility
    {
        public static int hotControl;
    }
}
