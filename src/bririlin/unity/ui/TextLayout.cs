// テキストレイアウト class (枠の中への折り返し描画と、タグ付き文字列の幅)
using System.Collections.Generic;
using System.Text;

namespace bririlin.unity.ui {

public class TextLayout {

	/*
	 * text を枠 (x, y, w, h) の幅で折り返し ('\n' でも改行)、色 argb で描く。
	 * lineSpace は行間、flags は Graphics.HCENTER (各行を横中央) / Graphics.RIGHT と Graphics.VCENTER (全体を縦中央)
	 */
	public static void Draw(Graphics g, string text, int x, int y, int w, int h, int argb, int lineSpace, int flags) {
		if (text == null) return;
		Font f = g.GetFont(null);
		List<string> lines = Wrap(f, text, w);
		int lineHeight = f.GetHeight();
		int total = lines.Count * lineHeight + (lines.Count - 1) * lineSpace;
		float top = ((flags & Graphics.VCENTER) != 0) ? y + (h - total) / 2f : y;

		int before = g.color_;
		g.SetColor(argb);
		for (int i = 0; i < lines.Count; i++) {
			float ly = top + i * (lineHeight + lineSpace);
			if ((flags & Graphics.HCENTER) != 0) {
				g.DrawString(lines[i], x + w / 2f, ly, Graphics.HCENTER);
			} else if ((flags & Graphics.RIGHT) != 0) {
				g.DrawString(lines[i], x + w, ly, Graphics.RIGHT);
			} else {
				g.DrawString(lines[i], x, ly, 0);
			}
		}
		g.SetColor(before);
	}

	/*
	 * 幅 width に収まるよう行に分ける (単語の途中では空白で切る、空白が無ければ文字で切る)
	 */
	internal static List<string> Wrap(Font f, string text, int width) {
		List<string> lines = new List<string>();
		foreach (string paragraph in text.Replace("\r", "").Split('\n')) {
			string rest = paragraph;
			while (rest.Length > 1 && f.StringWidth(rest) > width) {
				int n = 1;
				while (f.StringWidth(rest.Substring(0, n + 1)) <= width) n++;
				int cut = n;
				if (rest[n] != ' ') {
					int space = rest.LastIndexOf(' ', n - 1);
					if (space > 0) cut = space;
				}
				lines.Add(rest.Substring(0, cut).TrimEnd(' '));
				rest = rest.Substring(cut).TrimStart(' ');
			}
			lines.Add(rest);
		}
		return lines;
	}

	/*
	 * タグ (<...>) を除いた文字列の幅。<br> と改行で行を分け、一番広い行の幅
	 */
	public static float StringWidthF(TextFormat lf, Font f, string text) {
		float max = 0;
		foreach (string line in StripTags(text.Replace("<br>", "\n")).Split('\n')) {
			float w = f.StringWidthF(lf, line);
			if (w > max) max = w;
		}
		return max;
	}

	/*
	 * タグを取り除く (閉じていない '<' も除く)
	 */
	internal static string StripTags(string text) {
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++) {
			if (text[i] == '<') {
				int end = text.IndexOf('>', i);
				if (end != -1) i = end;
				continue;
			}
			sb.Append(text[i]);
		}
		return sb.ToString();
	}
}

}
