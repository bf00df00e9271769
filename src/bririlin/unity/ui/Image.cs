// イメージ class (Texture2D または RenderTexture を持つ画像)
using System;
using System.Collections.Generic;
using java.io;
using bririlin.unity.io;
using bririlin.unity.surface;
using UnityEngine;

using Config = bririlin.common.cfg.Config;

namespace bririlin.unity.ui {

public class Image {
	// ピクセル形式 (値は UnityEngine.TextureFormat と同じ)
	public enum Format {
		Default = 0,
		ARGB4444 = 2,
		RGB24 = 3,
		ARGB32 = 5,
		RGB565 = 7,
	}

	// フィルタ (値は UnityEngine.FilterMode と同じ)
	public enum Filter {
		Default = -1,
		Point = 0,
		Bilinear = 1,
		Trilinear = 2,
	}

	public const Filter DEFAULT_FILTER = Filter.Bilinear;

	// この回数 (描画フレーム) 使われなかった画像はテクスチャを解放する
	private const int EXPIRATION_COUNT = 300;

	/*
	 * 描画先の画像に溜める文字列描画 (左上座標, y は下向き)
	 */
	public struct TextRenderTask {
		public string Text;
		public float X, Y;
		public Font Font;
		public int Color;
	}

	/*
	 * オフスクリーン描画中に登録されたタッチ領域
	 */
	public class TouchTask {
		public TouchComponent Component;

	}

	// テクスチャを持っていて、解放しても読み直せる画像
	private static List<Image> reloadables_ = new List<Image>();
	private static uint[] crcTable_;

	private Texture texture_;
	private int width_;
	private int height_;
	private int alphaType_;
	private bool disposed_;
	private string name_;
	private string resPath_;
	private int rsId_ = -1;
	private int rcId_ = -1;
	internal Filter filter_;
	internal Format format_;
	internal byte[] optimize_;

	internal int imageAtlasId_ = -1;
	internal int renderQueue_;
	internal bool useBin_;
	internal int checkCount_;
	internal bool lockExpiration_;
	internal byte[] src_;
	internal string file_;
	internal string paletteFile_;

	internal List<TextRenderTask> textRenderTasks_ = new List<TextRenderTask>();
	internal List<TouchTask> touchTasks_ = new List<TouchTask>();

	//################################################################################
	// 生成
	//################################################################################

	/*
	 * 空の画像 (Unity を使わない)
	 */
	public Image() {
	}

	/*
	 * レンダーテクスチャの画像
	 */
	public Image(RenderTexture tex) {
		texture_ = tex;
		width_ = tex.width;
		height_ = tex.height;
		filter_ = (Filter)tex.filterMode;
		switch (tex.format) {
			case RenderTextureFormat.RGB565: format_ = Format.RGB565; break;
			case RenderTextureFormat.ARGB4444: format_ = Format.ARGB4444; break;
			default: format_ = Format.ARGB32; break;
		}
		alphaType_ = IsAlphaFormat(format_) ? 1 : 0;
	}

	/*
	 * PNG データから
	 */
	public Image(byte[] data, Format format, Filter filterMode) {
		format_ = format;
		filter_ = filterMode;
		src_ = data;
		Use();
		if (texture_ == null) throw new Exception("Image: PNG を読み込めません");
	}

	/*
	 * Resources/Data/ 以下のファイルから (res オプション)
	 */
	public Image(string resPath, string paletteFile, Format format, Filter filterMode) {
		resPath_ = resPath;
		paletteFile_ = paletteFile;
		file_ = resPath;
		format_ = format;
		filter_ = filterMode;
		Use();
		if (texture_ == null) throw new Exception("Image: リソースがありません:" + resPath);
	}

	/*
	 * レコードストアの jar の中の画像から (使う時に読み込む)
	 */
	public Image(int rsId, int rcId, string file, string paletteFile, Format format, Filter filterMode) {
		rsId_ = rsId;
		rcId_ = rcId;
		file_ = file;
		paletteFile_ = paletteFile;
		format_ = format;
		filter_ = filterMode;
		byte[] data = ReadSource();
		if (data == null || !ReadPngHeader(data, out width_, out height_, out alphaType_)) {
			throw new Exception("Image: PNG を読み込めません:" + file);
		}
		alphaType_ = FormatAlphaType(format, alphaType_);
	}

	public static Image Load(byte[] data, Format format, Filter filterMode) {
		return new Image(data, format, filterMode);
	}

	public static Image Load(InputStream stream, Format format, Filter filterMode) {
		return new Image(StreamUtil.Read(stream), format, filterMode);
	}

	/*
	 * 空白の画像
	 */
	public static Image CreateImage(int width, int height, Format format, Filter filterMode) {
		Image img = new Image();
		img.format_ = (format == Format.Default) ? Format.ARGB32 : format;
		img.filter_ = filterMode;
		img.SetTexture(new Texture2D(width, height, (TextureFormat)img.format_, false));
		img.alphaType_ = IsAlphaFormat(img.format_) ? 1 : 0;
		return img;
	}

	//################################################################################
	// 形式
	//################################################################################

	/*
	 * v 以上で最小の2のべき乗
	 */
	public static int GetPowerOf2Value(int v) {
		int p = 1;
		while (p < v) p <<= 1;
		return p;
	}

	public static RenderTextureFormat GetRenderTextureFormat(Format format) {
		switch (format) {
			case Format.RGB565: return RenderTextureFormat.RGB565;
			case Format.ARGB4444: return RenderTextureFormat.ARGB4444;
			default: return RenderTextureFormat.ARGB32; // 24bit の RenderTexture は無い
		}
	}

	public static bool IsAlphaFormat(Format format) {
		return format == Format.ARGB32 || format == Format.ARGB4444;
	}

	private static int FormatAlphaType(Format format, int pngAlphaType) {
		if (format == Format.Default) return pngAlphaType;
		return IsAlphaFormat(format) ? 1 : 0;
	}

	//################################################################################
	// 情報
	//################################################################################

	public int GetWidth() {
		return width_;
	}

	public int GetHeight() {
		return height_;
	}

	/*
	 * Unity のテクスチャ (解放されていれば読み直す)
	 */
	public Texture GetImage() {
		if (texture_ == null && !disposed_) Use();
		return texture_;
	}

	public int GetAlphaType() {
		return alphaType_;
	}

	public void SetAlphaType(int type) {
		alphaType_ = type;
	}

	public string GetName() {
		return name_;
	}

	public void SetName(string name) {
		name_ = name;
		if (texture_ != null) texture_.name = name;
	}

	public bool IsDisposed {
		get { return disposed_; }
	}

	/*
	 * 最適化ファイル (.opt) のデータを受け取る (形式が不明なので保持のみ)
	 */
	public void LoadOptimize(byte[] opt, Image[] all) {
		optimize_ = opt;
	}

	/*
	 * アトラス番号 (@n オプション)
	 */
	public void SetImageAtlasId(int id) {
		imageAtlasId_ = id;
	}

	//################################################################################
	// テクスチャの読み込みと解放
	//################################################################################

	/*
	 * テクスチャを読み込む
	 */
	public void Use() {
		if (texture_ != null || disposed_) return;
		byte[] data = ReadSource();
		if (data == null) return;
		Texture2D tex = new Texture2D(2, 2, TextureFormat.ARGB32, false);
		if (!ImageConversion.LoadImage(tex, data)) {
			UnityEngine.Object.Destroy(tex);
			return;
		}
		int w, h, alpha;
		ReadPngHeader(data, out w, out h, out alpha);
		if (format_ == Format.Default) format_ = (alpha != 0) ? Format.ARGB32 : Format.RGB24;
		alphaType_ = FormatAlphaType(format_, alpha);
		SetTexture(tex);
		lock (reloadables_) {
			reloadables_.Add(this);
		}
	}

	/*
	 * テクスチャを解放する (読み直し元があれば次の使用で読み直す)
	 */
	public void Unuse() {
		if (texture_ == null || !CanReload()) return;
		UnityEngine.Object.Destroy(texture_);
		texture_ = null;
		lock (reloadables_) {
			reloadables_.Remove(this);
		}
	}

	/*
	 * しばらく描画されていない画像のテクスチャを解放する
	 */
	public static void UnuseExpirationImages() {
		Image[] list;
		lock (reloadables_) {
			list = reloadables_.ToArray();
		}
		for (int i = 0; i < list.Length; i++) {
			Image img = list[i];
			if (!img.lockExpiration_ && Config.checkCount_ - img.checkCount_ > EXPIRATION_COUNT) img.Unuse();
		}
	}

	public void Dispose() {
		if (texture_ != null) UnityEngine.Object.Destroy(texture_);
		texture_ = null;
		disposed_ = true;
		lock (reloadables_) {
			reloadables_.Remove(this);
		}
	}

	private bool CanReload() {
		return src_ != null || resPath_ != null || rsId_ != -1;
	}

	/*
	 * 画像の元データ (PNG)
	 */
	private byte[] ReadSource() {
		if (src_ != null) return src_;
		if (resPath_ != null) {
			byte[] data = Storage.ReadResource("Data/" + resPath_);
			if (paletteFile_ != null && data != null) {
				int slash = resPath_.LastIndexOf('/');
				data = OverwritePaletteData(data, Storage.ReadResource("Data/" + resPath_.Substring(0, slash + 1) + paletteFile_));
			}
			return data;
		}
		if (rsId_ != -1) {
			JarInflater jar = ResourceManager.OpenJarCache(rsId_, rcId_);
			return OverwritePaletteData(jar.GetData(file_), (paletteFile_ != null) ? jar.GetData(paletteFile_) : null);
		}
		return null;
	}

	private void SetTexture(Texture2D tex) {
		texture_ = tex;
		width_ = tex.width;
		height_ = tex.height;
		tex.filterMode = (FilterMode)((filter_ == Filter.Default) ? DEFAULT_FILTER : filter_);
		if (name_ != null) tex.name = name_;
		checkCount_ = Config.checkCount_;
	}

	//################################################################################
	// PNG
	//################################################################################

	/*
	 * IHDR からサイズを、カラータイプと tRNS から透過の有無を得る
	 */
	private static bool ReadPngHeader(byte[] data, out int width, out int height, out int alphaType) {
		width = height = alphaType = 0;
		if (data == null || data.Length < 33 || data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R') return false;
		width = ReadInt(data, 16);
		height = ReadInt(data, 20);
		int colorType = data[25];
		alphaType = (colorType == 4 || colorType == 6 || FindChunk(data, "tRNS") != -1) ? 1 : 0;
		return true;
	}

	/*
	 * チャンクの先頭位置 (長さの位置)、無ければ -1
	 */
	private static int FindChunk(byte[] data, string type) {
		int p = 8;
		while (p + 8 <= data.Length) {
			int len = ReadInt(data, p);
			if (data[p + 4] == type[0] && data[p + 5] == type[1] && data[p + 6] == type[2] && data[p + 7] == type[3]) return p;
			if (len < 0) break;
			p += 12 + len;
		}
		return -1;
	}

	/*
	 * パレット (PLTE チャンク) を差し替える。pal は RGB の並び。
	 */
	public static byte[] OverwritePaletteData(byte[] img, byte[] pal) {
		if (pal == null || img == null) return img;
		int p = FindChunk(img, "PLTE");
		if (p == -1) return img;
		int oldLen = ReadInt(img, p);
		byte[] result = new byte[img.Length - oldLen + pal.Length];
		Array.Copy(img, 0, result, 0, p);
		WriteInt(result, p, pal.Length);
		Array.Copy(img, p + 4, result, p + 4, 4);
		Array.Copy(pal, 0, result, p + 8, pal.Length);
		WriteInt(result, p + 8 + pal.Length, (int)Crc32(result, p + 4, 4 + pal.Length));
		int rest = p + 12 + oldLen;
		Array.Copy(img, rest, result, p + 12 + pal.Length, img.Length - rest);
		return result;
	}

	private static int ReadInt(byte[] d, int p) {
		return (d[p] << 24) | (d[p + 1] << 16) | (d[p + 2] << 8) | d[p + 3];
	}

	private static void WriteInt(byte[] d, int p, int v) {
		d[p] = (byte)(v >> 24);
		d[p + 1] = (byte)(v >> 16);
		d[p + 2] = (byte)(v >> 8);
		d[p + 3] = (byte)v;
	}

	private static uint Crc32(byte[] d, int offset, int count) {
		if (crcTable_ == null) {
			uint[] t = new uint[256];
			for (uint n = 0; n < 256; n++) {
				uint c = n;
				for (int k = 0; k < 8; k++) c = ((c & 1) != 0) ? (0xEDB88320u ^ (c >> 1)) : (c >> 1);
				t[n] = c;
			}
			crcTable_ = t;
		}
		uint crc = 0xFFFFFFFFu;
		for (int i = offset; i < offset + count; i++) crc = crcTable_[(crc ^ d[i]) & 0xFF] ^ (crc >> 8);
		return crc ^ 0xFFFFFFFFu;
	}

	//################################################################################
	// ピクセル操作 (Texture2D のピクセルは下の行から並ぶ)
	//################################################################################

	/*
	 * 元画像の (sx, sy, sw, sh) を w×h に拡大縮小した内容に置き換える
	 */
	public void Resize(int w, int h, int sx, int sy, int sw, int sh) {
		Texture2D src = (Texture2D)GetImage();
		Color32[] from = src.GetPixels32();
		Color32[] to = new Color32[w * h];
		for (int y = 0; y < h; y++) {
			int fy = sy + y * sh / h;
			for (int x = 0; x < w; x++) {
				int fx = sx + x * sw / w;
				if (fx < 0 || fy < 0 || fx >= width_ || fy >= height_) continue;
				to[(h - 1 - y) * w + x] = from[(height_ - 1 - fy) * width_ + fx];
			}
		}
		Texture2D tex = new Texture2D(w, h, src.format, false);
		tex.SetPixels32(to);
		tex.Apply();
		UnityEngine.Object.Destroy(src);
		src_ = null;
		resPath_ = null;
		rsId_ = -1;
		SetTexture(tex);
	}

	/*
	 * (x, y, w, h) のピクセルを ARGB で buf に読む
	 */
	public void GetARGBPixels(int x, int y, int w, int h, int[] buf, int off) {
		Color32[] px = ((Texture2D)GetImage()).GetPixels32();
		for (int j = 0; j < h; j++) {
			for (int i = 0; i < w; i++) {
				if (x + i < 0 || y + j < 0 || x + i >= width_ || y + j >= height_) continue;
				Color32 c = px[(height_ - 1 - (y + j)) * width_ + x + i];
				buf[off + j * w + i] = (c.a << 24) | (c.r << 16) | (c.g << 8) | c.b;
			}
		}
	}

	/*
	 * buf の ARGB を (x, y, w, h) に書く
	 */
	public void SetARGBPixels(int x, int y, int w, int h, int[] buf, int off) {
		Texture2D tex = (Texture2D)GetImage();
		Color32[] px = tex.GetPixels32();
		for (int j = 0; j < h; j++) {
			for (int i = 0; i < w; i++) {
				if (x + i < 0 || y + j < 0 || x + i >= width_ || y + j >= height_) continue;
				int c = buf[off + j * w + i];
				px[(height_ - 1 - (y + j)) * width_ + x + i] = new Color32((byte)(c >> 16), (byte)(c >> 8), (byte)c, (byte)(c >> 24));
			}
		}
		tex.SetPixels32(px);
		tex.Apply();
		src_ = null;
		resPath_ = null;
		rsId_ = -1;
	}
}

}
