// Stand-in for Unity's engine (UnityEngine is not here and is not rebuilt): the immediate-mode GUI,
// which draws nothing and writes each call to the host's draw log, and its styles and textures.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Font : Object {
	}

	public class GUISkin : Object {
	}

	public enum FontStyle { Normal, Bold }

	[Serializable]
	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}

	[Serializable]
	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;

		public static implicit operator GUIStyle(string str) {
			return new GUIStyle();
		}
	}

	public static class GUI {
		static readonly Stack<Rect> groups = new Stack<Rect>();

		public static GUISkin skin;

		/// <summary>
		/// Writes the call to the draw log with its rect on the screen, and returns that rect.
		/// </summary>
		static Rect Draw(string what, Rect position, string shows) {
			if (groups.Count > 0) {
				position.x += groups.Peek().x;
				position.y += groups.Peek().y;
			}
			Host.drawLog.Add(what + " " + position + " " + shows);
			return position;
		}

		static string Name(Texture image) {
			return image ? image.name : "(none)";
		}

		public static void DrawTexture(Rect position, Texture image) {
			Draw("DrawTexture", position, Name(image));
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			return Host.Tapped(Draw("Button", position, text != "" ? text : Name(style.normal.background)));
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) {
			return Host.Tapped(Draw("Button", position, Name(image)));
		}

		public static void Box(Rect position, string text, GUIStyle style) {
			Draw("Box", position, text);
		}

		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) {
			Draw("VerticalSlider", position, value.ToString());
			return value;
		}

		public static void BeginGroup(Rect position) {
			groups.Push(Draw("BeginGroup", position, ""));
		}

		public static void EndGroup() {
			groups.Pop();
		}
	}

	public static class Resources {
		/// <summary>
		/// A texture named after the path when Resources/path.png lies beside the program, else null.
		/// </summary>
		public static Object Load(string path) {
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Texture2D { name = Path.GetFileName(path) };
		}
	}
}
