// Java の String の static 機能
using System;
using System.Globalization;
using System.Text;

namespace java.lang {

public static class JString {
	public const string EMPTY = "";

	/*
	 * new String(bytes) (データは UTF-8)
	 */
	public static string New(byte[] b) {
		return Encoding.UTF8.GetString(b);
	}

	public static string ValueOf(int v) {
		return v.ToString(CultureInfo.InvariantCulture);
	}
}

}
