// SEB (スプライト) class
//
// この移植で読む SEB の形式 (ビッグエンディアンの short の並び):
//   フレーム数
//   フレームごとに: パーツ数、パーツごとに: レイヤー, 画像番号, sx, sy, w, h, dx, dy
// パーツは画像 imgs[画像番号] の (sx, sy, w, h) を、描画位置から (dx, dy) ずらした所に描く。
using System;
using java.io;
using bririlin.unity.io;

namespace bririlin.unity.ui {

public class Seb {
	private const int PART_SIZE = 8;

	private short[][] frames_; //!< フレームごとのパーツ (PART_SIZE 個ずつ)
	private short[][] bounds_; //!< フレームごとの描画範囲 {x, y, w, h}
	private string name_;
	private bool flipH_;
	private bool flipV_;
	private int curFrame_;
	private int cacheSize_;
	private float offsetX_;
	private float offsetY_;
	internal ResourceManager manager_;

	//################################################################################
	// 生成
	//################################################################################

	public Seb(byte[] data) {
		int p = 0;
		int count = ReadShort(data, ref p);
		frames_ = new short[count][];
		bounds_ = new short[count][];
		for (int i = 0; i < count; i++) {
			short[] parts = new short[ReadShort(data, ref p) * PART_SIZE];
			for (int j = 0; j < parts.Length; j++) parts[j] = ReadShort(data, ref p);
			frames_[i] = parts;
			bounds_[i] = Bounds(parts);
		}
	}

	public Seb(InputStream stream) : this(StreamUtil.Read(stream)) {
	}

	/*
	 * 読み込み済みの SEB とデータを共有する (リンク)
	 */
	public Seb(Seb linkTo) {
		frames_ = linkTo.frames_;
		bounds_ = linkTo.bounds_;
	}

	private static short ReadShort(byte[] d, ref int p) {
		short v = (short)((d[p] << 8) | d[p + 1]);
		p += 2;
		return v;
	}

	private static short[] Bounds(short[] parts) {
		if (parts.Length == 0) return new short[4];
		int l = int.MaxValue, t = int.MaxValue, r = int.MinValue, b = int.MinValue;
		for (int i = 0; i < parts.Length; i += PART_SIZE) {
			l = Math.Min(l, parts[i + 6]);
			t = Math.Min(t, parts[i + 7]);
			r = Math.Max(r, parts[i + 6] + parts[i + 4]);
			b = Math.Max(b, parts[i + 7] + parts[i + 5]);
		}
		return new short[] { (short)l, (short)t, (short)(r - l), (short)(b - t) };
	}

	public void SetName(string name) {
		name_ = name;
	}

	/*
	 * 左右 (u)、上下 (v) の反転
	 */
	public void Reverse(bool u, bool v) {
		flipH_ = u;
		flipV_ = v;
	}

	public bool IsFlipHorizontal() {
		return flipH_;
	}

	public bool IsFlipVertical() {
		return flipV_;
	}

	public void SetCacheSize(int n) {
		cacheSize_ = n;
	}

	public void Dispose() {
		frames_ = null;
		bounds_ = null;
	}

	//################################################################################
	// 描画
	//################################################################################

	/*
	 * 今のフレームを描いて次のフレームに進む (layer -1 は全レイヤー)
	 */
	public void Draw(Graphics g, float x, float y, Image[] imgs, int layer) {
		DrawFrame(g, x, y, imgs, curFrame_, layer);
		curFrame_ = (curFrame_ + 1) % GetMaxFrame();
	}

	public void DrawFrame(Graphics g, float x, float y, Image[] imgs, int frame, int layer) {
		short[] parts = frames_[frame];
		for (int i = 0; i < parts.Length; i += PART_SIZE) {
			int index = parts[i + 1];
			if ((layer != -1 && parts[i] != layer) || index < 0 || index >= imgs.Length) continue;
			float w = parts[i + 4], h = parts[i + 5];
			float dx = flipH_ ? -parts[i + 6] - w : parts[i + 6];
			float dy = flipV_ ? -parts[i + 7] - h : parts[i + 7];
			g.DrawImage(imgs[index], x + offsetX_ + dx, y + offsetY_ + dy, w, h, parts[i + 2], parts[i + 3], w, h, flipH_, flipV_);
		}
	}

	public int GetMaxFrame() {
		return frames_.Length;
	}

	public int GetCurFrame() {
		return curFrame_;
	}

	/*
	 * フレームの描画範囲 {x, y, w, h} (反転込み)
	 */
	public short[] GetBoundingRect(int frame) {
		short[] r = (short[])bounds_[frame].Clone();
		if (flipH_) r[0] = (short)(-r[0] - r[2]);
		if (flipV_) r[1] = (short)(-r[1] - r[3]);
		return r;
	}

	/*
	 * 一時的な描画位置のずれ (アンカー指定の描画用)
	 */
	public void SetOffset(float x, float y) {
		offsetX_ = x;
		offsetY_ = y;
	}

	public void ClearOffset() {
		offsetX_ = offsetY_ = 0;
	}
}

}
