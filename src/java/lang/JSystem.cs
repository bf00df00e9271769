// Java の System
using System;

namespace java.lang {

public static class JSystem {
	/*
	 * 1970-01-01 UTC からのミリ秒
	 */
	public static long CurrentTimeMillis() {
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	public static void Arraycopy(Array src, int srcPos, Array dst, int dstPos, int len) {
		Array.Copy(src, srcPos, dst, dstPos, len);
	}

	public static void Gc() {
		GC.Collect();
	}
}

}
