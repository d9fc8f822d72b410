// Stand-in of the Unity engine for this project: immediate-mode GUI as a recorder of what is drawn, its styles and skin, and GUITexture.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		// Stand-in only: one drawing call as given, with the GUI color at the time.
		public struct Call
		{
			public string kind, text;
			public Rect position;
			public Texture image;
			public GUIStyle style;
			public Color color;
		}

		static readonly List<Call> drawn = new List<Call>();
		static readonly List<string> clicks = new List<string>();
		static int frame = -1;
		static GUISkin skinSet;

		static GUI() { EngineHost.OnReset += Reset; Reset(); }
		static void Reset()
		{
			drawn.Clear(); clicks.Clear(); skinSet = null;
			color = backgroundColor = Color.white;
		}

		public static Color color { get; set; }
		public static Color backgroundColor { get; set; }
		public static GUISkin skin { get { return skinSet ?? (skinSet = ScriptableObject.CreateInstance<GUISkin>()); } }

		// Stand-in only: the calls of the last frame that drew, in order.
		public static IReadOnlyList<Call> calls { get { return drawn; } }
		// Stand-in only: the next Button or Toggle drawn with this text answers a click (a Toggle flips its value).
		public static void QueueClick(string text) { clicks.Add(text); }

		static void Record(string kind, Rect position, string text, Texture image, GUIStyle style)
		{
			if (frame != Time.frameCount) { frame = Time.frameCount; drawn.Clear(); }
			drawn.Add(new Call { kind = kind, position = position, text = text, image = image, style = style, color = color });
		}

		public static void Label(Rect position, string text) { Record("Label", position, text, null, skin.label); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null, style); }
		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, null, image, null); }
		public static bool Button(Rect position, string text) { Record("Button", position, text, null, skin.button); return clicks.Remove(text); }
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) { Record("Toggle", position, text, null, style); return clicks.Remove(text) != value; }
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
	}

	public sealed class GUISkin : ScriptableObject
	{
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle button { get; set; } = new GUIStyle();
		public GUIStyle toggle { get; set; } = new GUIStyle();
	}

	public class GUIElement : Behaviour { }

	public sealed class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
		public RectOffset border { get; set; } = new RectOffset();
	}

	public sealed class GUILayer : Behaviour { }
}
