// ログ (情報は標準出力、エラーは標準エラー出力へ)
using System;

namespace bririlin.unity.util {

public static class Log {
	public static void Info(Exception e) {
		Console.Out.WriteLine(e);
	}

	public static void Info(string msg) {
		Console.Out.WriteLine(msg);
	}

	public static void Info(string msg, Exception e) {
		if (e == null) {
			Console.Out.WriteLine(msg);
		} else {
			Console.Out.WriteLine(msg + "\n" + e);
		}
	}

	public static void Error(string msg, Exception e) {
		if (e == null) {
			Console.Error.WriteLine(msg);
		} else {
			Console.Error.WriteLine(msg + "\n" + e);
		}
	}
}

}
