// Stand-in for the Unity engine, which cannot be had here: immediate-mode GUI labels, recorded
// for the screen listing, and the UI text component.
namespace UnityEngine
{
    public enum TextAnchor
    {
        MiddleCenter = 4
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
        public Font font;
    }

    /// <summary>
    /// One label of the last frame, its rectangle on the screen after GUI.matrix.
    /// </summary>
    public struct DrawnLabel
    {
        public Rect rect;
        public string text;
        public int fontSize;
    }

    public static class GUI
    {
        /// <summary>
        /// Back to identity before each OnGUI.
        /// </summary>
        public static Matrix4x4 matrix = Matrix4x4.identity;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Vector3 corner = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0));
            Vector3 far = matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0));
            Rect rect = new Rect(corner.x, corner.y, far.x - corner.x, far.y - corner.y);
            Engine.Labels.Add(new DrawnLabel { rect = rect, text = text, fontSize = style.fontSize });
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public int fontSize;
    }
}
