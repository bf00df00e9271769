// 言語
using System;
using UnityEngine;

namespace bririlin.unity.util {

public static class Language {
	/*
	 * 表示言語が日本語か
	 */
	public static bool Japanese() {
		return Application.systemLanguage == SystemLanguage.Japanese;
	}

	/*
	 * 組み込みの文字列の翻訳。翻訳表はないので、知らない文字列はそのまま返す
	 */
	public static string TranslateText(string text, bool b) {
		return text;
	}
}

}
