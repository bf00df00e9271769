using System.Collections.Generic;
using bririlin.unity.ui;

namespace bririlin.unity.surface {
	// 画面上の領域 (ゲーム画面やゲームパッド)。描画中に登録されたタッチ部品を持つ
	public class SurfaceBase {

		public int lastTouchX; // 最後のタッチ位置 (ゲーム座標)
		public int lastTouchY;

		protected int x_;      // 画面上の矩形 (ピクセル)
		protected int y_;
		protected int width_;
		protected int height_;
		protected List<TouchComponent> touchComponents_ = new List<TouchComponent>();
		protected TouchComponent firstTouch_; // 今のタッチが始まった部品
		internal bool touchRegist_;           // タッチ部品の登録中

		// フォームを載せる面か
		public virtual bool IsGameSurface() {
			return false;
		}

		// ゲーム面はフォームを描く
		public virtual void Draw(Graphics g) {
			if (IsGameSurface()) FormManager.GetInstance().Draw(g);
		}

		// フォームの上に重ねるもの (ゲームパッド等はここで描く)
		public virtual void DrawComponents(Graphics g) {
		}

		public void ClearTouchComponent() {
			touchComponents_.Clear();
		}

		// 今のタッチがこの id の部品から始まったか
		public bool CheckFirstTouch(int id) {
			return firstTouch_ != null && firstTouch_.id == id;
		}

		public bool CheckFirstTouch(int id, int value) {
			return firstTouch_ != null && firstTouch_.id == id && firstTouch_.value == value;
		}

		public int GetX() {
			return x_;
		}

		public int GetY() {
			return y_;
		}

		public int GetWidth() {
			return width_;
		}

		public int GetHeight() {
			return height_;
		}

		// 画面上の矩形を設定する (SurfaceManagerBase.AdjustSurfaceLayout から)
		public virtual void SetBounds(int x, int y, int width, int height) {
			x_ = x;
			y_ = y;
			width_ = width;
			height_ = height;
		}

		// タッチ部品の登録 (g の原点からの位置)
		public void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption opt) {
			if (!touchRegist_) return;
			touchComponents_.Add(new TouchComponent(id, g.GetOriginX() + x, g.GetOriginY() + y, w, h, value, opt));
		}

		// 座標 (ゲーム座標) にある部品。後から登録したものが上
		internal TouchComponent FindTouchComponent(int x, int y) {
			for (int i = touchComponents_.Count - 1; i >= 0; i--) {
				if (touchComponents_[i].Contains(x, y)) return touchComponents_[i];
			}
			return null;
		}

		internal void SetFirstTouch(TouchComponent component) {
			firstTouch_ = component;
		}
	}
}
