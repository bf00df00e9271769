// Java の InputStream (System.IO.Stream を包む)
using System;
using System.IO;

namespace java.io {

public class InputStream {
	private Stream stream_;

	public InputStream(Stream stream) {
		stream_ = stream;
	}

	/*
	 * 最大 len バイトを b[off] から読む。終端なら -1
	 */
	public int Read(byte[] b, int off, int len) {
		if (len == 0) return 0;
		int n = stream_.Read(b, off, len);
		return (n == 0) ? -1 : n;
	}

	/*
	 * 閉じる (2回呼んでもよい)
	 */
	public void Close() {
		stream_.Dispose();
	}
}

}
