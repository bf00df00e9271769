// Java の Byte
using System;
using System.Globalization;

namespace java.lang {

public static class JByte {
	/*
	 * Byte.parseByte: -128..127。不正なら例外
	 */
	public static sbyte ParseByte(string s) {
		return sbyte.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
	}
}

}
