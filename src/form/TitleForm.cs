using System;

using bririlin.unity.ui;

using surface;

namespace form
{
	/**
	 * タイトル (MainMode 5)。メニュー: 0 はじめから、1 つづきから (記録がある時、ロード画面 101 で手動セーブかオートセーブを選ぶ)
	 * キーは GameForm.ProcessEvent に渡し、KeyFlag でメニューを動かす
	 */
	public class TitleForm : MyFormBase
	{
		const int TYPE_STATUS_Y = 0xE0000;

		private int keyState_;	// 前のフレームで押されていたキー
		private int frame_;

		public TitleForm() : base(3)
		{
		}

		public override String ToString()
		{
			return "TitleForm:" + GameForm.StatusY;
		}

		public override bool Init()
		{
			base.Init();
			GameForm.GameStart = 1;	// ProcessEvent はこれが 1 の時だけ動く
			keyState_ = 0;
			frame_ = 0;
			// ソフトキー (GameForm が一番上のタイトルにも付ける)
			apdat_.frmGame_.SoftKeyChange();
			return true;
		}

		public override bool Update()
		{
			base.Update();
			frame_ = (frame_ + 1) % 10000;

			keyState_ = apdat_.frmGame_.PollKey(keyState_, Menu);
			return true;
		}

		// 記録があるか
		private bool HasSave()
		{
			return GameForm.KirokuLoadGame == 1 || GameForm.KirokuLoadAuto == 1;
		}

		// メニューの操作 (KeyFlag)
		private void Menu()
		{
			int flag = GameForm.KeyFlag;
			int max = HasSave() ? 2 : 1;
			if (flag == 1)
			{
				GameForm.StatusY = (GameForm.StatusY + max - 1) % max;
			}
			else if (flag == 3)
			{
				GameForm.StatusY = (GameForm.StatusY + 1) % max;
			}
			else if (flag == 7)
			{
				Select();
			}
		}

		private void Select()
		{
			if (GameForm.StatusY == 0)
			{
				// はじめから: 会社名の入力 (決定で GameForm へ)
				GameForm.PanelMode = 1;
				apdat_.frmGame_.SetPanel();
				return;
			}
			// つづきから: ロード画面 (StatusX 0 オートセーブ、1 手動セーブ)
			GameForm.StatusX = GameForm.KirokuLoadGame == 1 ? 1 : 0;
			GameForm.ModeForm = 101;
			formMan_.Push(new SubForm(SubForm.TYPE_FORMS));
		}

		// メニューをタッチ
		public override void SetTouchValue(int type, int value)
		{
			if (type == TYPE_STATUS_Y)
			{
				GameForm.StatusY = value;
				Select();
				return;
			}
			base.SetTouchValue(type, value);
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			SmartBeginPaint(g);

			// タイトルの絵 (画面の中央)
			Image img = GameForm.imgFloorMain;
			if (img != null)
			{
				g.SetOrigin(0, 0);
				apdat_.frmGame_.DrawImage(g, img, (view_.GetGameWidth() - img.GetWidth()) / 2, (view_.GetGameHeight() - img.GetHeight()) / 2, 0, 0, img.GetWidth(), img.GetHeight());
				g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
			}

			// メニュー
			g.SetFont(GameForm.font);
			int max = HasSave() ? 2 : 1;
			for (int i = 0; i < max; i++)
			{
				int y = 176 + i * 22;
				if (i == GameForm.StatusY)
				{
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 60, y - 15, 120, 20);
					// 点滅するカーソル
					if (frame_ / 8 % 2 == 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(23, 40, 91));
						apdat_.frmGame_.FillRect(g, 64, y - 9, 6, 6);
					}
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(240, 242, 250));
					apdat_.frmGame_.FillRect(g, 60, y - 15, 120, 20);
				}
				g.SetColor(Graphics.GetColorOfRGB(72, 76, 79));
				g.DrawRect(60, y - 15, 119, 19);
				g.SetColor(Graphics.GetColorOfRGB(23, 40, 91));
				// TextFile[2] はじめから, [3] つづきから
				apdat_.frmGame_.DrawString(g, GameForm.TextFile[2 + i], 120, y, -1);
				GameView.AddTouch(g, 5, 60, y - 15, 120, 20, TYPE_STATUS_Y | i);
			}
			g.SetOrigin(0, 0);
		}
	}
}
