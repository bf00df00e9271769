// 描画 class (MeshManager / MaterialManager / MeshBuilder でメッシュを組み立てる)
//
// 座標: 呼び出し側はゲーム座標 (左上原点, y 下向き, 原点は SetOrigin で絶対指定)。
// メッシュの頂点は y 上向きの Unity 座標 (y' = 基準 - y):
//   画面 (Offscreen 無し, GL.LoadPixelMatrix で描く) は 基準 = Screen.height,
//   Offscreen の動的描画は 基準 = Offscreen の高さ, 静的描画は 基準 = 0 (描画時に高さ分ずらされる)。
// 文字列は描画先の Image.textRenderTasks_ に、左上座標 (y 下向き) で溜める。
using System;
using System.Collections.Generic;
using UnityEngine;
using bririlin.unity.graphics;

using Config   = bririlin.common.cfg.Config;
using Language = bririlin.unity.util.Language;
using Material = bririlin.unity.graphics.Material;

namespace bririlin.unity.ui {

public class Graphics {
	public enum BlendMode {
		Normal,
		Blend,
	}

	// 文字列・矩形のアンカー (指定が無ければ左上)
	internal const int HCENTER  = 2;
	internal const int RIGHT    = 4;
	internal const int BASELINE = 16;
	internal const int VCENTER  = 32;

	// DoJa の色名 (BLACK, BLUE, LIME, AQUA, RED, FUCHSIA, YELLOW, WHITE, GRAY, NAVY, GREEN, TEAL, MAROON, PURPLE, OLIVE, SILVER)
	private static readonly int[] NAMED_COLORS = {
		0x000000, 0x0000FF, 0x00FF00, 0x00FFFF, 0xFF0000, 0xFF00FF, 0xFFFF00, 0xFFFFFF,
		0x808080, 0x000080, 0x008000, 0x008080, 0x800000, 0x800080, 0x808000, 0xC0C0C0,
	};

	// true なら '<' を含む文字列をタグ付きとして扱う
	internal static bool autoTextLayout_ = false;
	private static Font defaultFont_;
	private static List<Font> fontSnapshots_ = new List<Font>();

	internal MeshManager[] meshManList_ = new MeshManager[0];
	// 静的描画の文字列 (meshManList_ と同じ id の層ごと)。層を描き直すまで残る
	internal List<Image.TextRenderTask>[] textList_ = new List<Image.TextRenderTask>[0];
	internal int cameraDepth_;
	internal bool setFigureClip_;
	internal int blendMode_ = (int)BlendMode.Normal;
	internal Color blendColor_ = Color.white;

	private Offscreen offscreen_;
	private bool dynamic_;
	private bool disposed_;
	private MeshManager meshMan_;
	private List<Image.TextRenderTask> texts_;
	private Image target_;
	internal int color_ = unchecked((int)0xFF000000);
	private Font font_;
	private int originX_;
	private int originY_;
	private bool clip_;
	private float clipLeft_, clipTop_, clipRight_, clipBottom_;
	private int renderQueue_;
	private Color[] colors_ = new Color[1];
	private Vector3[] vertices_ = new Vector3[4];

	//################################################################################
	// 生成と破棄
	//################################################################################

	/*
	 * 画面用 (GL で描く)
	 */
	internal Graphics() {
		target_ = new Image();
		meshMan_ = new MeshManager(this);
	}

	/*
	 * Offscreen 用。dynamic なら毎フレーム作り直すメッシュ、そうでなければ静的メッシュ (meshManList_[id])
	 */
	public Graphics(Offscreen offscreen, bool dynamic) {
		offscreen_ = offscreen;
		dynamic_ = dynamic;
		if (dynamic) {
			meshMan_ = new MeshManager(this, offscreen, true);
		}
	}

	public void Dispose(bool disposeImage) {
		disposed_ = true;
		if (meshMan_ != null) meshMan_.Clear();
		for (int i = 0; i < meshManList_.Length; i++) {
			if (meshManList_[i] != null) meshManList_[i].Clear();
		}
		meshMan_ = null;
		if (disposeImage && GetTarget() != null) GetTarget().Dispose();
	}

	/*
	 * 描画の開始 (Canvas.BeginPaint から)。描けなければ false
	 */
	internal bool Begin(int id) {
		if (disposed_) return false;
		if (offscreen_ != null && !dynamic_) {
			if (id >= meshManList_.Length) {
				Array.Resize(ref meshManList_, id + 1);
				Array.Resize(ref textList_, id + 1);
			}
			if (meshManList_[id] == null) {
				meshManList_[id] = new MeshManager(this, offscreen_, false);
				textList_[id] = new List<Image.TextRenderTask>();
			}
			meshMan_ = meshManList_[id];
			texts_ = textList_[id];
			texts_.Clear();
		}
		if (meshMan_ == null) return false;
		originX_ = originY_ = 0;
		clip_ = false;
		color_ = unchecked((int)0xFF000000);
		SetRenderMode(0, 255, 0);
		meshMan_.BeginMesh();
		return true;
	}

	/*
	 * 描画の終了 (Canvas.EndPaint から)
	 */
	internal void End() {
		if (meshMan_ != null) meshMan_.EndMesh();
	}

	public MeshManager GetMeshManager() {
		return meshMan_;
	}

	/*
	 * 文字列を溜める画像
	 */
	internal Image GetTarget() {
		return (offscreen_ != null) ? offscreen_.Image : target_;
	}

	// 描画先はどれも 24bit の深度バッファを持つ
	public int GetDepthBits() {
		return 24;
	}

	public int GetRenderQueue() {
		return renderQueue_;
	}

	public void GLClear(bool depth, bool color, bool stencil, int argb) {
		GL.Clear(depth, color, ArgbToColor(argb));
	}

	/*
	 * フォームの描画を即時描画で挟む: それまでのメッシュを描き出す
	 */
	public void BeginGLRender(bool flush) {
		if (flush) Flush();
	}

	public void EndGLRender(bool flush) {
		if (flush) Flush();
	}

	// 画面のメッシュは深度順にフレームの最後にまとめて描くので、描き出しは Offscreen の動的描画だけ
	private void Flush() {
		if (offscreen_ != null && dynamic_ && !disposed_) offscreen_.Flush();
	}

	//################################################################################
	// 状態
	//################################################################################

	public static int GetColorOfRGB(int r, int g, int b) {
		return GetColorOfRGB(r, g, b, 255);
	}

	public static int GetColorOfRGB(int r, int g, int b, int a) {
		return (Clamp(a) << 24) | (Clamp(r) << 16) | (Clamp(g) << 8) | Clamp(b);
	}

	private static int Clamp(int v) {
		return (v < 0) ? 0 : (v > 255) ? 255 : v;
	}

	/*
	 * DoJa の色名 0..15 を ARGB に。それ以外は ARGB の値としてそのまま返す
	 */
	public static int GetColorOfName(int c) {
		if (0 <= c && c < NAMED_COLORS.Length) return unchecked((int)0xFF000000) | NAMED_COLORS[c];
		return c;
	}

	public static Color ArgbToColor(int argb) {
		return new Color(((argb >> 16) & 0xFF) / 255f, ((argb >> 8) & 0xFF) / 255f, (argb & 0xFF) / 255f, ((argb >> 24) & 0xFF) / 255f);
	}

	public void SetColor(int argb) {
		color_ = argb;
	}

	public void SetColor(int r, int g, int b) {
		color_ = GetColorOfRGB(r, g, b);
	}

	/*
	 * 原点 (累積しない)
	 */
	public void SetOrigin(int x, int y) {
		originX_ = x;
		originY_ = y;
	}

	public int GetOriginX() {
		return originX_;
	}

	public int GetOriginY() {
		return originY_;
	}

	/*
	 * クリップ矩形 (原点からの座標で指定、以後の原点変更には付いていかない)
	 */
	public void SetClip(float x, float y, float w, float h) {
		clip_ = true;
		clipLeft_ = originX_ + x;
		clipTop_ = originY_ + y;
		clipRight_ = clipLeft_ + w;
		clipBottom_ = clipTop_ + h;
	}

	public void ClearClip() {
		clip_ = false;
	}

	public void SetFont(Font f) {
		font_ = f;
	}

	/*
	 * 現在のフォント (未設定なら fallback、それも無ければ既定のフォント)
	 */
	public Font GetFont(Font fallback) {
		if (font_ != null) return font_;
		if (fallback != null) return fallback;
		if (defaultFont_ == null) defaultFont_ = new Font();
		return defaultFont_;
	}

	/*
	 * DoJa の描画モード。(1, a, 255-a) で不透明度 a/255 の半透明、(0, 255, 0) で通常
	 */
	public void SetRenderMode(int mode, int src, int dst) {
		if (mode == 0) {
			blendMode_ = (int)BlendMode.Normal;
			blendColor_ = Color.white;
		} else {
			blendMode_ = (int)BlendMode.Blend;
			blendColor_ = new Color(1f, 1f, 1f, Clamp(src) / 255f);
		}
	}

	public static bool IsAutoTextLayout() {
		return autoTextLayout_;
	}

	/*
	 * (x, y) を anchor で指した w×h の箱の左上
	 */
	public static float[] GetAnchorPositionF(float x, float y, float w, float h, int anchor) {
		if ((anchor & HCENTER) != 0) x -= w / 2;
		else if ((anchor & RIGHT) != 0) x -= w;
		if ((anchor & VCENTER) != 0) y -= h / 2;
		else if ((anchor & BASELINE) != 0) y -= h;
		return new float[] { x, y };
	}

	//################################################################################
	// 図形
	//################################################################################

	public void FillRect(float x, float y, float w, float h) {
		if (w <= 0 || h <= 0 || meshMan_ == null) return;
		Color c = ArgbToColor(color_);
		float l = originX_ + x, t = originY_ + y;
		AddRect(ShapeMaterial(c), l, t, l + w, t + h, 0, 0, 0, 0, c);
		if (Config.COUNT_ENABLE) Config.drawShapeCount_++;
	}

	/*
	 * 枠 (Java と同じく (w+1)×(h+1) を囲む1ピクセルの線)
	 */
	public void DrawRect(float x, float y, float w, float h) {
		if (w < 0 || h < 0) return;
		FillRect(x, y, w + 1, 1);
		if (h == 0) return;
		FillRect(x, y + h, w + 1, 1);
		FillRect(x, y + 1, 1, h - 1);
		FillRect(x + w, y + 1, 1, h - 1);
	}

	/*
	 * 幅 width の線 (画素の中心を結ぶ線分をクリップしてから四角形にする)
	 */
	public void DrawLine(int x1, int y1, int x2, int y2, int width) {
		if (width <= 0 || meshMan_ == null) return;
		float ax = originX_ + x1 + 0.5f, ay = originY_ + y1 + 0.5f;
		float bx = originX_ + x2 + 0.5f, by = originY_ + y2 + 0.5f;
		if (clip_ && !ClipSegment(ref ax, ref ay, ref bx, ref by)) return;
		float dx = bx - ax, dy = by - ay;
		float len = (float)Math.Sqrt(dx * dx + dy * dy);
		if (len == 0) {
			dx = 1;
			dy = 0;
		} else {
			dx /= len;
			dy /= len;
		}
		// 端の画素も覆うよう半画素延ばす
		ax -= dx * 0.5f; ay -= dy * 0.5f;
		bx += dx * 0.5f; by += dy * 0.5f;
		float nx = -dy * width / 2f, ny = dx * width / 2f;
		float baseY = BaseY();
		vertices_[0] = new Vector3(ax + nx, baseY - (ay + ny), 0);
		vertices_[1] = new Vector3(bx + nx, baseY - (by + ny), 0);
		vertices_[2] = new Vector3(bx - nx, baseY - (by - ny), 0);
		vertices_[3] = new Vector3(ax - nx, baseY - (ay - ny), 0);
		Color c = ArgbToColor(color_);
		meshMan_.GetMeshBuilder(ShapeMaterial(c)).AddQuad(vertices_, 0, 0, 0, 0, c);
		if (Config.COUNT_ENABLE) Config.drawShapeCount_++;
	}

	// Liang-Barsky でクリップ矩形に収める。はみ出しきっていれば false
	private bool ClipSegment(ref float x0, ref float y0, ref float x1, ref float y1) {
		float dx = x1 - x0, dy = y1 - y0, t0 = 0, t1 = 1;
		float[] p = { -dx, dx, -dy, dy };
		float[] q = { x0 - clipLeft_, clipRight_ - x0, y0 - clipTop_, clipBottom_ - y0 };
		for (int i = 0; i < 4; i++) {
			if (p[i] == 0) {
				if (q[i] < 0) return false;
				continue;
			}
			float r = q[i] / p[i];
			if (p[i] < 0) {
				if (r > t1) return false;
				if (r > t0) t0 = r;
			} else {
				if (r < t0) return false;
				if (r < t1) t1 = r;
			}
		}
		x1 = x0 + t1 * dx;
		y1 = y0 + t1 * dy;
		x0 = x0 + t0 * dx;
		y0 = y0 + t0 * dy;
		return true;
	}

	//################################################################################
	// 画像
	//################################################################################

	/*
	 * 画像の (sx, sy, sw, sh) を (x, y) に等倍で描く。画像に溜まった文字列も同じ配置で描く
	 */
	public void DrawImage(Image img, float x, float y, int sx, int sy, int sw, int sh) {
		DrawImage(img, x, y, sw, sh, sx, sy, sw, sh, false, false);
		DrawImageTexts(img, x, y, sw, sh, sx, sy, sw, sh);
	}

	/*
	 * 画像の (sx, sy, sw, sh) を (dx, dy, dw, dh) に拡大縮小して描く。画像に溜まった文字列も同じ配置で描く
	 */
	public void DrawScaledImage(Image img, int dx, int dy, int dw, int dh, int sx, int sy, int sw, int sh) {
		DrawImage(img, dx, dy, dw, dh, sx, sy, sw, sh, false, false);
		DrawImageTexts(img, dx, dy, dw, dh, sx, sy, sw, sh);
	}

	/*
	 * 画像に溜まった文字列のうち転送元 (sx, sy, sw, sh) にあるものを、転送先 (dx, dy, dw, dh) の同じ配置で描く
	 */
	private void DrawImageTexts(Image img, float dx, float dy, float dw, float dh, float sx, float sy, float sw, float sh) {
		if (img == null || sw <= 0 || sh <= 0) return;
		List<Image.TextRenderTask> tasks = img.textRenderTasks_;
		for (int i = 0; i < tasks.Count; i++) {
			Image.TextRenderTask t = tasks[i];
			if (t.X < sx || t.Y < sy || t.X >= sx + sw || t.Y >= sy + sh) continue;
			AddText(t.Text, originX_ + dx + (t.X - sx) * dw / sw, originY_ + dy + (t.Y - sy) * dh / sh, t.Font, t.Color);
		}
	}

	/*
	 * 転送元を画像の中に収め (転送先も同じ割合で縮め)、UV を付けた四角形にする
	 */
	internal void DrawImage(Image img, float dx, float dy, float dw, float dh, float sx, float sy, float sw, float sh, bool flipH, bool flipV) {
		if (img == null || img.IsDisposed || meshMan_ == null || dw <= 0 || dh <= 0 || sw <= 0 || sh <= 0) return;
		Texture tex = img.GetImage();
		if (tex == null) return;
		float w = img.GetWidth(), h = img.GetHeight();
		float kx = dw / sw, ky = dh / sh;
		float cutL = Math.Max(0, -sx), cutR = Math.Max(0, sx + sw - w);
		float cutT = Math.Max(0, -sy), cutB = Math.Max(0, sy + sh - h);
		sx += cutL; sw -= cutL + cutR;
		sy += cutT; sh -= cutT + cutB;
		if (sw <= 0 || sh <= 0) return;
		float l = originX_ + dx + (flipH ? cutR : cutL) * kx;
		float r = originX_ + dx + dw - (flipH ? cutL : cutR) * kx;
		float t = originY_ + dy + (flipV ? cutB : cutT) * ky;
		float b = originY_ + dy + dh - (flipV ? cutT : cutB) * ky;
		// テクスチャの v は下が 0
		float tu = sx / w, tw = sw / w, tv = (h - sy - sh) / h, th = sh / h;
		if (flipH) { tu += tw; tw = -tw; }
		if (flipV) { tv += th; th = -th; }

		if (img.filter_ == Image.Filter.Default) tex.filterMode = Canvas.GetInstance().linearFilter_ ? FilterMode.Bilinear : FilterMode.Point;
		img.checkCount_ = Config.checkCount_;
		renderQueue_ = img.renderQueue_;
		colors_[0] = Color.white;
		Material material = MaterialManager.GetInstance().GetMaterial(this, img, colors_);
		renderQueue_ = 0;
		AddRect(material, l, t, r, b, tu, tv, tw, th, Color.white);
		if (Config.COUNT_ENABLE) {
			Config.drawImageCount_++;
			Config.drawImageArea_ += (int)(dw * dh);
			Config.drawSourceImageArea_ += (int)(sw * sh);
		}
	}

	//################################################################################
	// 文字列
	//################################################################################

	/*
	 * y はベースライン (DoJa)
	 */
	public void DrawString(string s, float x, float y) {
		DrawString(s, x, y, BASELINE);
	}

	/*
	 * anchor: HCENTER(2) / RIGHT(4) で横、VCENTER(32) / BASELINE(16) で縦の基準。無指定は左上
	 */
	public void DrawString(string s, float x, float y, int anchor) {
		if (s == null) return;
		Font f = GetFont(null);
		s = Language.TranslateText(s, true);
		if (autoTextLayout_ && s.IndexOf('<') != -1) s = TextLayout.StripTags(s);
		float[] p = GetAnchorPositionF(originX_ + x, originY_ + y, f.StringWidthF(s), f.GetHeight(), anchor);
		AddText(s, p[0], p[1], f, color_);
	}

	/*
	 * 描画先の画像に文字列を溜める (左上座標)。クリップの外なら描かない
	 */
	private void AddText(string s, float left, float top, Font f, int color) {
		if (clip_) {
			float w = f.StringWidthF(s);
			if (left + w <= clipLeft_ || left >= clipRight_ || top + f.GetHeight() <= clipTop_ || top >= clipBottom_) return;
		}
		Image target = GetTarget();
		if (target == null) return;
		Image.TextRenderTask task = new Image.TextRenderTask();
		task.Text = s;
		task.X = left;
		task.Y = top;
		task.Font = Snapshot(f);
		task.Color = color;
		(texts_ != null ? texts_ : target.textRenderTasks_).Add(task);
		if (Config.COUNT_ENABLE) Config.drawStringCount_++;
	}

	/*
	 * 静的描画の id 番の層の文字列を、その層を描く行列 m で置き直して tasks に加える (Offscreen の描画から)
	 */
	internal void AddLayerTexts(int id, Matrix4x4 m, List<Image.TextRenderTask> tasks) {
		if (textList_[id] == null) return;
		foreach (Image.TextRenderTask t in textList_[id]) {
			Image.TextRenderTask task = t;
			Vector3 pos = m.MultiplyPoint(new Vector3(t.X, -t.Y, 0));
			task.X = pos.x;
			task.Y = offscreen_.GetHeight() - pos.y;
			tasks.Add(task);
		}
	}

	/*
	 * 描いた時点のフォント (後でサイズを変えられても変わらない写し)
	 */
	private static Font Snapshot(Font f) {
		lock (fontSnapshots_) {
			for (int i = 0; i < fontSnapshots_.Count; i++) {
				Font s = fontSnapshots_[i];
				if (s.Equals(f) && s.GetHeight() == f.GetHeight() && s.GetFont() == f.GetFont()) return s;
			}
			Font copy = new Font(f);
			copy.Copy(f);
			fontSnapshots_.Add(copy);
			return copy;
		}
	}

	//################################################################################
	// メッシュ
	//################################################################################

	private float BaseY() {
		if (offscreen_ == null) return Screen.height;
		if (!dynamic_ || offscreen_.Image == null) return 0;
		return offscreen_.GetHeight();
	}

	private Material ShapeMaterial(Color c) {
		colors_[0] = c;
		return MaterialManager.GetInstance().GetMaterial(this, null, colors_);
	}

	/*
	 * 左上原点の矩形 (l, t, r, b) をクリップし、UV も同じ割合で詰めて、y 上向きの四角形を積む
	 * (tu, tv, tw, th) は矩形全体の UV (tv は下端)
	 */
	private void AddRect(Material material, float l, float t, float r, float b, float tu, float tv, float tw, float th, Color c) {
		float cl = l, ct = t, cr = r, cb = b;
		if (clip_) {
			cl = Math.Max(l, clipLeft_);
			ct = Math.Max(t, clipTop_);
			cr = Math.Min(r, clipRight_);
			cb = Math.Min(b, clipBottom_);
		}
		if (cl >= cr || ct >= cb) return;
		float u0 = tu + (cl - l) / (r - l) * tw;
		float u1 = tu + (cr - l) / (r - l) * tw;
		float vTop = tv + th - (ct - t) / (b - t) * th;
		float vBottom = tv + th - (cb - t) / (b - t) * th;
		float baseY = BaseY();
		vertices_[0] = new Vector3(cl, baseY - ct, 0);
		vertices_[1] = new Vector3(cr, baseY - ct, 0);
		vertices_[2] = new Vector3(cr, baseY - cb, 0);
		vertices_[3] = new Vector3(cl, baseY - cb, 0);
		meshMan_.GetMeshBuilder(material).AddQuad(vertices_, u0, vBottom, u1 - u0, vTop - vBottom, c);
	}
}

}
