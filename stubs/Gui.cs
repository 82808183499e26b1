// Stand-in for the engine's immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle) and for GL and
// Material: nothing is drawn; each control is recorded for the host to read, and answers clicks
// from the mouse (GUI rects count y down from the top of the screen).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>One control shown by OnGUI: its kind (Label, Box, Button, PasswordField, Slider, Toolbar, Toggle), text and rect.</summary>
    public class GUIControl
    {
        public string kind, text;
        public Rect rect;
    }

    public class GUISkin : Object { }

    public class GUIStyle { }

    public class Texture : Object { }

    public static class GUI
    {
        internal static List<GUIControl> shown = new List<GUIControl>();
        static Rect? focused;

        public static GUISkin skin { get; set; }
        public static Color color { get; set; }

        internal static void Clear()
        {
            shown = new List<GUIControl>();
            focused = null;
            skin = null;
        }

        internal static void BeginFrame()
        {
            shown = new List<GUIControl>();
            GUILayout.areas.Clear();
        }

        static Vector3 Mouse => new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
        internal static bool Pressed(Rect r) => Input.GetMouseButtonDown(0) && r.Contains(Mouse);
        internal static bool Released(Rect r) => Input.GetMouseButtonUp(0) && r.Contains(Mouse);
        internal static void Show(string kind, string text, Rect r) => shown.Add(new GUIControl { kind = kind, text = text, rect = r });

        public static void Label(Rect position, string text) => Show("Label", text, position);
        public static void Box(Rect position, string text) => Show("Box", text, position);

        /// <summary>True in the frame the left button is released inside the rect.</summary>
        public static bool Button(Rect position, string text)
        {
            Show("Button", text, position);
            return Released(position);
        }

        public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);

        /// <summary>A clicked field takes the typed text, up to maxLength, and shows it masked.</summary>
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength)
        {
            if (Pressed(position)) focused = position;
            if (focused.Equals(position) && Input.typed.Length > 0)
            {
                password += Input.typed;
                if (password.Length > maxLength) password = password.Substring(0, maxLength);
            }
            Show("PasswordField", new string(maskChar, password.Length), position);
            return password;
        }

        /// <summary>A click inside the slider takes the value under the mouse.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            if (Pressed(position)) value = leftValue + (rightValue - leftValue) * (Mouse.x - position.x) / position.width;
            Show("Slider", value.ToString(), position);
            return value;
        }
    }

    /// <summary>Stacks controls 20 pixels high down the current area, side by side (100 wide) between BeginHorizontal and EndHorizontal.</summary>
    public static class GUILayout
    {
        internal sealed class Area
        {
            public Rect rect;
            public float x, y;
            public bool horizontal;
        }

        internal static readonly Stack<Area> areas = new Stack<Area>();
        const float Height = 20, Width = 100;

        static Area Current
        {
            get
            {
                if (areas.Count == 0) BeginArea(new Rect(0, 0, Screen.width, Screen.height));
                return areas.Peek();
            }
        }

        static Rect Next()
        {
            Area a = Current;
            if (a.horizontal)
            {
                a.x += Width;
                return new Rect(a.x - Width, a.y, Width, Height);
            }
            a.y += Height;
            return new Rect(a.rect.x, a.y - Height, a.rect.width, Height);
        }

        public static void BeginArea(Rect screenRect) => areas.Push(new Area { rect = screenRect, x = screenRect.x, y = screenRect.y });
        public static void EndArea() => areas.Pop();
        public static void BeginHorizontal() => Current.horizontal = true;

        public static void EndHorizontal()
        {
            Area a = Current;
            a.horizontal = false;
            a.x = a.rect.x;
            a.y += Height;
        }

        public static void Label(string text) => GUI.Label(Next(), text);
        public static void Label(Texture image) => GUI.Label(Next(), image ? image.name : "");
        public static bool Button(string text) => GUI.Button(Next(), text);
        public static float HorizontalSlider(float value, float leftValue, float rightValue) =>
            GUI.HorizontalSlider(Next(), value, leftValue, rightValue);

        public static bool Toggle(bool value, string text)
        {
            Rect r = Next();
            GUI.Show("Toggle", text, r);
            return GUI.Released(r) ? !value : value;
        }

        /// <summary>Entries share one row; returns the clicked entry's index, else selected.</summary>
        public static int Toolbar(int selected, string[] texts)
        {
            Rect row = Next();
            float w = row.width / texts.Length;
            for (int i = 0; i < texts.Length; i++)
            {
                Rect entry = new Rect(row.x + i * w, row.y, w, row.height);
                GUI.Show("Toolbar", texts[i], entry);
                if (GUI.Released(entry)) selected = i;
            }
            return selected;
        }
    }

    public class Material : Object
    {
        public int passCount => 1;
        public bool SetPass(int pass) => true;
    }

    /// <summary>Draws nothing.</summary>
    public static class GL
    {
        public const int LINES = 1;
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadPixelMatrix() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex3(float x, float y, float z) { }
    }
}
