using System;

using bririlin.unity.form;
using bririlin.unity.graphics;
using bririlin.unity.surface;
using bririlin.unity.ui;

namespace surface
{
	/**
	 * ゲーム画面 (フォームを描く面)。ゲームパッドを出している間は下をあける
	 */
	public class GameView : SurfaceBase
	{
		// 値を指定しないタッチは決定キー
		private const int KEY_SELECT_BIT = 20;

		private static GameView instance_;

		private Graphics g_;		// 描画中の Graphics (全面のタッチ用)
		private int[] marker_;		// タッチした部品の枠 {x, y, w, h}
		private FormBase markerForm_;	// タッチした時の一番上のフォーム

		public GameView()
		{
			instance_ = this;
		}

		public static GameView GetInstance()
		{
			if (instance_ == null)
			{
				new GameView();
			}
			return instance_;
		}

		public override bool IsGameSurface()
		{
			return true;
		}

		public override void SetBounds(int x, int y, int width, int height)
		{
			base.SetBounds(x, y, width, height - GamePad.GetInstance().GetPadHeight());
		}

		// ゲーム座標での大きさ
		public int GetGameWidth()
		{
			return (int)(GetWidth() * 100 / IApplication.GetCurrentApp().GetScaleRatio(false));
		}

		public int GetGameHeight()
		{
			return (int)(GetHeight() * 100 / IApplication.GetCurrentApp().GetScaleRatio(false));
		}

		public override void Draw(Graphics g)
		{
			g_ = g;
			try
			{
				base.Draw(g);
			}
			finally
			{
				g_ = null;
			}
			if (firstTouch_ != null)
			{
				Rectangle r = firstTouch_.rect;
				marker_ = new int[]{r.left, r.top, r.right - r.left, r.bottom - r.top};
				markerForm_ = FormManager.GetInstance().GetTopForm();
			}
		}

		// タッチした部品に枠を出す (キーを使うか画面が変わると消える)
		public override void DrawComponents(Graphics g)
		{
			if (markerForm_ != FormManager.GetInstance().GetTopForm())
			{
				marker_ = null;
			}
			if (marker_ == null)
			{
				return;
			}
			g.SetOrigin(0, 0);
			g.ClearClip();
			g.SetColor(Graphics.GetColorOfRGB(255, 160, 0));
			g.DrawRect(marker_[0] - 1, marker_[1] - 1, marker_[2] + 1, marker_[3] + 1);
		}

		//
		// タッチ部品の登録 (g の原点から)
		//
		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h)
		{
			AddTouch(g, id, x, y, w, h, KEY_SELECT_BIT, null);
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value)
		{
			AddTouch(g, id, x, y, w, h, value, null);
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption opt)
		{
			((SurfaceBase)GetInstance()).AddTouch(g, id, x, y, w, h, value, opt);
		}

		// 画面全体で決定
		public static void AddTouch(int id)
		{
			GameView view = GetInstance();
			if (view.g_ == null)
			{
				return;
			}
			((SurfaceBase)view).AddTouch(view.g_, id, -view.g_.GetOriginX(), -view.g_.GetOriginY(), view.GetGameWidth(), view.GetGameHeight(), KEY_SELECT_BIT, null);
		}

		public static void ClearMarker()
		{
			GetInstance().marker_ = null;
		}
	}
}
