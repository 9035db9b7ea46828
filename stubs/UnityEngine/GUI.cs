// Stand-in for the Unity engine: immediate-mode GUI that keeps what each frame draws, for the host to show.
using System.Globalization;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor = Color.white;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
        public int fontSize;
        public Font font;

        public Vector2 CalcSize(GUIContent content)
        {
            // The size is only an estimate here: half the font size in width for each character
            // and the font size in height, with 13 for a font size of 0. Unity measures the glyphs
            // of the style's font.
            int size = fontSize > 0 ? fontSize : 13;
            return new Vector2(content.text.Length * size / 2f, size);
        }
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text) { this.text = text; }
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle(), label = new GUIStyle(), toggle = new GUIStyle(), button = new GUIStyle();
    }

    // one control drawn in a frame, with its rect on the screen
    public class GUIControl
    {
        public string kind, text;
        public Rect rect;

        public override string ToString() { return kind + " \"" + text + "\" " + rect; }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin currentSkin = defaultSkin;
        static Vector2 origin;
        internal static bool clickUsed;

        public static GUISkin skin
        {
            get { return currentSkin; }
            set { currentSkin = value ?? defaultSkin; }
        }

        static Rect OnScreen(Rect rect)
        {
            return new Rect(rect.x + origin.x, rect.y + origin.y, rect.width, rect.height);
        }

        static Rect Draw(string kind, string text, Rect rect)
        {
            Rect onScreen = OnScreen(rect);
            EngineHost.Drawn.Add(new GUIControl { kind = kind, text = text, rect = onScreen });
            return onScreen;
        }

        static bool Under(Rect rect)
        {
            return rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        // a left click released inside the rect, taken by the first control drawn under it
        static bool Clicked(Rect rect)
        {
            if (clickUsed || !Input.GetMouseButtonUp(0) || !Under(rect))
                return false;
            clickUsed = true;
            return true;
        }

        public static void Box(Rect position, string text) { Draw("Box", text, position); }
        public static void Label(Rect position, string text) { Draw("Label", text, position); }
        public static bool Button(Rect position, string text) { return Clicked(Draw("Button", text, position)); }

        public static bool Toggle(Rect position, bool value, string text)
        {
            return Clicked(Draw("Toggle", text, position)) ? !value : value;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Rect onScreen = OnScreen(position);
            if (Input.GetMouseButton(0) && Under(onScreen))
                value = leftValue + (Input.mousePosition.x - onScreen.x) / onScreen.width * (rightValue - leftValue);
            Draw("Slider", value.ToString("0.##", CultureInfo.InvariantCulture), position);
            return value;
        }

        // rects drawn inside a window are relative to it
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Draw("Window", text, clientRect);
            origin = new Vector2(clientRect.x, clientRect.y);
            func(id);
            origin = new Vector2(0, 0);
            return clientRect;
        }

        /// <summary>
        /// Dragging, window order and keyboard focus do nothing in this stub, so Window gives back
        /// its rect unchanged, where Unity moves a window as it is dragged.
        /// </summary>
        public static void DragWindow(Rect position) { }
        public static void BringWindowToFront(int windowID) { }
        public static void FocusControl(string name) { }
        public static void SetNextControlName(string name) { }
    }
}
