// JAR (ZIP) の読み込み
// byte[] の JAR か、Resources の Data/<directory>/ に展開したファイル (TextAsset) を読む
using System;
using System.IO;
using System.IO.Compression;
using java.io;

namespace bririlin.unity.io {

public class JarInflater {
	private ZipArchive zip_;
	private string directory_;

	public JarInflater(byte[] data) {
		zip_ = new ZipArchive(new MemoryStream(data, false), ZipArchiveMode.Read);
	}

	/*
	 * Resources の Data/<directory>/ を読む
	 */
	public JarInflater(string directory) {
		directory_ = directory + "/";
	}

	/*
	 * ディレクトリ名 ("/" 付き)。byte[] の JAR なら null
	 */
	public string GetDirectory() {
		return directory_;
	}

	public bool Exist(string name) {
		if (zip_ != null) {
			lock (zip_) return zip_.GetEntry(name) != null;
		}
		return Storage.ReadResource("Data/" + directory_ + name) != null;
	}

	/*
	 * name の内容。なければ例外 (Java と同じ)
	 */
	public byte[] GetData(string name) {
		if (zip_ != null) {
			lock (zip_) {
				ZipArchiveEntry entry = zip_.GetEntry(name);
				if (entry == null) throw new FileNotFoundException("JarInflater: no entry " + name);
				MemoryStream m = new MemoryStream();
				using (Stream s = entry.Open()) s.CopyTo(m);
				return m.ToArray();
			}
		}
		byte[] data = Storage.ReadResource("Data/" + directory_ + name);
		if (data == null) throw new FileNotFoundException("JarInflater: no file Data/" + directory_ + name);
		return data;
	}

	public InputStream GetInputStream(string name) {
		return new InputStream(new MemoryStream(GetData(name), false));
	}

	public void Close() {
		if (zip_ != null) zip_.Dispose();
	}
}

}
