// Stand-in of the Slate cutscene sequencer for this project: the render camera and the screen overlay, which record what they are given.
using UnityEngine;

namespace Slate
{
	public class DirectorCamera : MonoBehaviour
	{
		public static DirectorCamera current { get; private set; }
		public Camera cam { get { return GetComponent<Camera>(); } }
		void Awake() { current = this; }
	}

	public class DirectorGUI : MonoBehaviour
	{
		public static DirectorGUI current { get; private set; }
		public static Color fadeColor { get; set; }
		public static float letterbox, dissolve;
		public static Texture dissolveNoise, overlayTexture;
		public static string subtitles, overlayText;
		public static Color subtitlesColor;

		public Font subtitlesFont { get; set; }
		public Font overlayTextFont { get; set; }

		void Awake() { current = this; }

		public void UpdateFontSettings() { }
		public static void UpdateDissolve(Texture noise, float progress) { dissolveNoise = noise; dissolve = progress; }
		public static void UpdateLetterbox(float progress) { letterbox = progress; }
		public static void UpdateFade(Color color) { fadeColor = color; }
		public static void UpdateSubtitles(string text, Color color) { subtitles = text; subtitlesColor = color; }
		/// <summary>
		/// Only the text is kept here, and the color, size, anchor and position arguments are
		/// dropped; Slate's own overlay keeps these values for drawing.
		/// </summary>
		public static void UpdateOverlayText(string text, Color color, float size, TextAnchor anchor, Vector2 pos) { overlayText = text; }
		public static void UpdateOverlayTexture(Texture texture, Color color, Vector2 scale, Vector2 pos) { overlayTexture = texture; }
	}
}
