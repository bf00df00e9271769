using UnityEngine;
using java.util;
using bririlin.unity.form;
using bririlin.unity.ui;
using Canvas = bririlin.unity.ui.Canvas;
using Graphics = bririlin.unity.ui.Graphics;

namespace bririlin.unity.surface {
	// 面 (SurfaceBase) の管理。描画とタッチ入力の振り分け
	public class SurfaceManagerBase {

		protected static bool autoGLRender_ = false; // フォーム毎に GL 描画で囲むか

		protected Vector<SurfaceBase> surfaceList_ = new Vector<SurfaceBase>();
		protected bool touching_;          // マウスボタンを押している
		protected SurfaceBase touchSurface_; // 今のタッチの面

		public void AddSurface(SurfaceBase surface) {
			surfaceList_.AddElement(surface);
		}

		public Vector<SurfaceBase> GetSurfaceList() {
			return surfaceList_;
		}

		public static bool IsAutoGLRender() {
			return autoGLRender_;
		}

		// 面の矩形を画面に合わせる (既定はどの面もキャンバス全体)
		public virtual void AdjustSurfaceLayout() {
			Canvas canvas = Canvas.GetInstance();
			float ratio = IApplication.GetCurrentApp().GetScaleRatio(false);
			int w = (int) (canvas.GetWidth() * ratio / 100);
			int h = (int) (canvas.GetHeight() * ratio / 100);
			for (int i = 0; i < surfaceList_.Size(); i++) {
				surfaceList_.ElementAt(i).SetBounds(0, 0, w, h);
			}
		}

		public void ClearTouchComponent() {
			for (int i = 0; i < surfaceList_.Size(); i++) {
				surfaceList_.ElementAt(i).ClearTouchComponent();
			}
		}

		// この間に描かれたタッチ部品が次の DoEvents の対象になる
		public void BeginTouchRegist(Graphics g) {
			for (int i = 0; i < surfaceList_.Size(); i++) {
				surfaceList_.ElementAt(i).touchRegist_ = true;
			}
		}

		public void EndTouchRegist(Graphics g) {
			for (int i = 0; i < surfaceList_.Size(); i++) {
				surfaceList_.ElementAt(i).touchRegist_ = false;
			}
		}

		public virtual void Draw(Graphics g) {
			for (int i = 0; i < surfaceList_.Size(); i++) {
				surfaceList_.ElementAt(i).Draw(g);
			}
		}

		public virtual void DrawComponents(Graphics g) {
			for (int i = 0; i < surfaceList_.Size(); i++) {
				surfaceList_.ElementAt(i).DrawComponents(g);
			}
		}

		// マウスのタップを部品へのタッチにする
		public virtual void DoEvents() {
			bool down = Input.GetMouseButton(0) || Input.GetMouseButtonDown(0);
			if (!down) {
				if (touchSurface_ != null) touchSurface_.SetFirstTouch(null);
				touchSurface_ = null;
				touching_ = false;
				return;
			}

			// 画面ピクセル (左上原点) とゲーム座標
			float ratio = IApplication.GetCurrentApp().GetScaleRatio(false);
			Vector3 pos = Input.mousePosition;
			int px = (int) pos.x;
			int py = (int) (Screen.height - pos.y);

			if (touching_) {
				// 押している間は位置だけ更新
				if (touchSurface_ != null) SetLastTouch(touchSurface_, px, py, ratio);
				return;
			}
			touching_ = true;

			int x = (int) (px * 100 / ratio);
			int y = (int) (py * 100 / ratio);
			touchSurface_ = null;
			for (int i = surfaceList_.Size() - 1; i >= 0; i--) {
				SurfaceBase surface = surfaceList_.ElementAt(i);
				if (px < surface.GetX() || surface.GetX() + surface.GetWidth() <= px) continue;
				if (py < surface.GetY() || surface.GetY() + surface.GetHeight() <= py) continue;
				SetLastTouch(surface, px, py, ratio);
				if (touchSurface_ == null) touchSurface_ = surface;
				TouchComponent component = surface.FindTouchComponent(x, y);
				if (component == null) continue;
				touchSurface_ = surface;
				surface.SetFirstTouch(component);
				Touch(surface, component);
				return;
			}
		}

		void SetLastTouch(SurfaceBase surface, int px, int py, float ratio) {
			surface.lastTouchX = (int) ((px - surface.GetX()) * 100 / ratio);
			surface.lastTouchY = (int) ((py - surface.GetY()) * 100 / ratio);
		}

		// 最上位フォームへ。OnTouchEvent が true なら既定の処理
		void Touch(SurfaceBase surface, TouchComponent component) {
			FormBase top = FormManager.GetInstance().GetTopForm();
			if (top == null) return;
			TouchEvent e = new TouchEvent(TouchEvent.DOWN, surface.lastTouchX, surface.lastTouchY, component);
			if (!top.OnTouchEvent(e)) return;

			// ドラッグ部品はフォームが CheckFirstTouch で扱う
			if (component.option != null && component.option.drag != null) return;

			// 上位16bit が種類なら値の設定、それ以外は DoJa のキー番号
			int value = component.value;
			int type = value & unchecked((int) 0xFFFF0000);
			if (type != 0) {
				top.SetTouchValue(type, value & 0xFFFF);
			} else if (value < 32) {
				Canvas.GetInstance().PressKey(1 << value);
			}
		}
	}
}
