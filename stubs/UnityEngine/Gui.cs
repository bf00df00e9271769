// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Immediate-mode GUI: labels are recorded for the host; text is measured by a fixed rule.

namespace UnityEngine {
	public sealed class Font : Object {
	}

	public enum FontStyle {
		Normal = 0,
		Bold = 1,
		Italic = 2,
	}

	public class GUIContent {
		private string text_ = "";

		public GUIContent() {}


		public string text { get { return text_; } set { text_ = value; } }
	}

	public sealed class GUIStyleState {
		private Color textColor_ = new Color(0f, 0f, 0f, 1f);

		public Color textColor { get { return textColor_; } set { textColor_ = value; } }
	}

	public sealed class GUIStyle {
		private Font font_;
		private int fontSize_;
		private FontStyle fontStyle_;
		private readonly GUIStyleState normal_ = new GUIStyleState();

		public Font font { get { return font_; } set { font_ = value; } }
		public int fontSize { get { return fontSize_; } set { fontSize_ = value; } }
		public FontStyle fontStyle { get { return fontStyle_; } set { fontStyle_ = value; } }
		public GUIStyleState normal { get { return normal_; } }

		// height = fontSize; each full-width character (from U+1100, but not half-width katakana
		// U+FF61..U+FF9F) is fontSize wide, any other fontSize / 2
		public Vector2 CalcSize(GUIContent content) {
			float width = 0f;
			string text = content.text ?? "";
			foreach (char ch in text) {
				bool full = ch >= 0x1100 && !(ch >= 0xFF61 && ch <= 0xFF9F);
				width += full ? fontSize_ : fontSize_ / 2f;
			}
			return new Vector2(width, fontSize_);
		}
	}

	public static class GUI {
		public static void Label(Rect position, string text, GUIStyle style) {
			Host.RecordLabel(position, text, style.normal.textColor, style.fontSize);
		}

		// the default label style: white text at the default size (0)
		public static void Label(Rect position, string text) {
			Host.RecordLabel(position, text, Color.white, 0);
		}
	}
}
