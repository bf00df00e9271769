// Java の Integer
using System;
using System.Globalization;

namespace java.lang {

public class JInteger {
	private int value_;

	private JInteger(int v) {
		value_ = v;
	}

	/*
	 * Integer.parseInt: 符号と10進数字のみ (空白も不可)。不正なら例外
	 */
	public static int ParseInt(string s) {
		return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
	}

	public static JInteger ValueOf(string s) {
		return new JInteger(ParseInt(s));
	}

	public int IntValue() {
		return value_;
	}
}

}
