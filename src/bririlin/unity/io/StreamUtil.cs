// ストリームユーティリティ
using System;
using System.IO;
using java.io;

namespace bririlin.unity.io {

public static class StreamUtil {
	/*
	 * s を終わりまで読む
	 */
	public static byte[] Read(InputStream s) {
		MemoryStream m = new MemoryStream();
		byte[] buf = new byte[8192];
		int n;
		while ((n = s.Read(buf, 0, buf.Length)) != -1) m.Write(buf, 0, n);
		return m.ToArray();
	}
}

}
