using System;

using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;

namespace surface
{
	/**
	 * 画面のゲームパッド (モード 1 の時に画面の下に出す)
	 * ボタンは DoJa のキー番号を値に持つタッチ部品なので、タップでキーが押される
	 */
	public class GamePad : SurfaceBase
	{
		private const int PAD_HEIGHT = 80;	// ゲーム座標
		private const int TOUCH_ID = 40;

		// ボタン {x, y, w, h, キー番号}
		private static readonly int[][] BUTTONS = {
			new int[]{34, 4, 28, 22, 17},	// 上
			new int[]{4, 29, 28, 22, 16},	// 左
			new int[]{64, 29, 28, 22, 18},	// 右
			new int[]{34, 54, 28, 22, 19},	// 下
			new int[]{100, 24, 40, 32, 20},	// 決定
			new int[]{148, 8, 88, 28, 21},	// ソフトキー1
			new int[]{148, 44, 88, 28, 22},	// ソフトキー2
		};
		private static readonly String[] MARKS = {"↑", "←", "→", "↓", "●"};

		private static GamePad instance_;

		private int mode_;

		public GamePad()
		{
			instance_ = this;
		}

		public static GamePad GetInstance()
		{
			if (instance_ == null)
			{
				new GamePad();
			}
			return instance_;
		}

		public int GetMode()
		{
			return mode_;
		}

		// モードを変えて面を並べ直す
		public void SetMode(int mode)
		{
			mode_ = mode;
			SurfaceManagerBase manager = Canvas.GetInstance().GetSurfaceManager();
			if (manager != null)
			{
				manager.AdjustSurfaceLayout();
			}
			FormManager.GetInstance().SurfaceChanged();
		}

		// 画面の下に取る高さ (ピクセル)
		public int GetPadHeight()
		{
			if (mode_ != 1)
			{
				return 0;
			}
			return (int)(PAD_HEIGHT * IApplication.GetCurrentApp().GetScaleRatio(false) / 100);
		}

		public override void SetBounds(int x, int y, int width, int height)
		{
			int h = GetPadHeight();
			base.SetBounds(x, y + height - h, width, h);
		}

		// ボタンをタッチ部品にする
		public override void Draw(Graphics g)
		{
			if (mode_ != 1)
			{
				return;
			}
			SetPadOrigin(g);
			for (int i = 0; i < BUTTONS.Length; i++)
			{
				int[] b = BUTTONS[i];
				AddTouch(g, TOUCH_ID, b[0], b[1], b[2], b[3], b[4], null);
			}
			g.SetOrigin(0, 0);
		}

		public override void DrawComponents(Graphics g)
		{
			if (mode_ != 1)
			{
				return;
			}
			SetPadOrigin(g);
			g.ClearClip();
			g.SetColor(Graphics.GetColorOfRGB(40, 44, 52));
			g.FillRect(0, 0, 240, PAD_HEIGHT);

			Canvas canvas = Canvas.GetInstance();
			FormBase top = FormManager.GetInstance().GetTopForm();
			for (int i = 0; i < BUTTONS.Length; i++)
			{
				int[] b = BUTTONS[i];
				if (canvas.CheckKeyState(1 << b[4]))
				{
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(96, 104, 120));
				}
				g.FillRect(b[0], b[1], b[2], b[3]);

				String s = null;
				if (i < MARKS.Length)
				{
					s = MARKS[i];
				}
				else if (top != null)
				{
					s = (b[4] == 21) ? top.leftSoftLabel_ : top.rightSoftLabel_;
				}
				if (!String.IsNullOrEmpty(s))
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.DrawString(s, b[0] + b[2] / 2, b[1] + b[3] / 2, Graphics.HCENTER | Graphics.VCENTER);
				}
			}
			g.SetOrigin(0, 0);
		}

		// パッドの左上 (240 幅を中央に)
		private void SetPadOrigin(Graphics g)
		{
			float ratio = IApplication.GetCurrentApp().GetScaleRatio(false);
			int w = (int)(GetWidth() * 100 / ratio);
			g.SetOrigin((w - 240) / 2, (int)(GetY() * 100 / ratio));
		}
	}
}
