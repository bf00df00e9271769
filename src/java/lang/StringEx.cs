// Java の String のメソッド (string の拡張メソッド)
using System;
using bririlin.unity.util;

namespace java.lang {

public static class StringEx {
	public static int Length(this string s) {
		return s.Length;
	}

	/*
	 * Java の substring(begin, end) (end は含まない)。範囲外は例外
	 */
	public static string SubstringJ(this string s, int begin, int end) {
		return s.Substring(begin, end - begin);
	}

	public static string ToLowerCase(this string s) {
		return s.ToLowerInvariant();
	}

	public static char CharAt(this string s, int i) {
		return s[i];
	}

	/*
	 * テンプレートの {0}, {1}… をタブ区切りの args で埋める (StringUtil.Replace と同じ)
	 */
	public static string Replace(this string text, string args) {
		return StringUtil.Replace(text, args);
	}
}

}
