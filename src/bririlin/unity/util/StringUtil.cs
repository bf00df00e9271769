// 文字列ユーティリティ
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using bririlin.unity.io;

namespace bririlin.unity.util {

public static class StringUtil {
	/*
	 * template の {0}, {1}… を args (タブ区切り) の 0番目, 1番目… で置き換える
	 * 置き換える値のない {n} と他の文字はそのまま
	 */
	public static string Replace(string template, string args) {
		string[] a = args.Split('\t');
		StringBuilder sb = new StringBuilder(template.Length + args.Length);
		int i = 0;
		while (i < template.Length) {
			char c = template[i];
			if (c == '{') {
				// {数字} を探す
				int j = i + 1;
				int n = 0;
				while (j < template.Length && j - i <= 4 && template[j] >= '0' && template[j] <= '9') {
					n = n * 10 + (template[j] - '0');
					j++;
				}
				if (j > i + 1 && j < template.Length && template[j] == '}' && n < a.Length) {
					sb.Append(a[n]);
					i = j + 1;
					continue;
				}
			}
			sb.Append(c);
			i++;
		}
		return sb.ToString();
	}

	/*
	 * text 中の from をすべて to に置き換える (正規表現ではない)
	 */
	public static string Replace(string text, string from, string to) {
		return text.Replace(from, to);
	}

	/*
	 * delim (正規表現ではない) で分割する。要素は最低1つ、末尾の空要素も残す
	 */
	public static string[] Split(string text, string delim) {
		return text.Split(delim, StringSplitOptions.None);
	}

	/*
	 * jar のテキスト file を行ごとの配列にする (改行は CRLF / LF)。file がなければ null
	 */
	public static string[] LoadStringArray(JarInflater jar, string file) {
		if (!jar.Exist(file)) return null;
		List<string> lines = new List<string>();
		using (StreamReader r = new StreamReader(new MemoryStream(jar.GetData(file)), Encoding.UTF8, true)) {
			string line;
			while ((line = r.ReadLine()) != null) lines.Add(line);
		}
		return lines.ToArray();
	}
}

}
