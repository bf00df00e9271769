using System;

using bririlin.unity.ui;

namespace form
{
	/**
	 * サポート画面 (起動に失敗した時の例外とスタック)。上下キーでスクロール
	 */
	public class SpForm : MyFormBase
	{
		private const int LINE_H = 14;

		private String text_;
		private String[] lines_;	// 画面幅で折り返した行
		private int top_;			// 先頭に出す行

		public SpForm(Exception e) : base(2)
		{
			text_ = (e != null) ? e.ToString() : "";
		}

		public override String ToString()
		{
			return "SpForm";
		}

		public override bool Init()
		{
			base.Init();
			SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
			top_ = 0;
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (lines_ != null)
			{
				if (canvas_.CheckKeyRepeat(0x80000) && top_ < lines_.Length - 1)
				{
					top_++;
				}
				if (canvas_.CheckKeyRepeat(0x20000) && top_ > 0)
				{
					top_--;
				}
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			Font font = g.GetFont(null);
			if (lines_ == null)
			{
				lines_ = TextLayout.Wrap(font, text_, w - 4).ToArray();
			}

			g.SetOrigin(0, 0);
			g.ClearClip();
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(0, 0, w, h);
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			for (int i = top_, y = LINE_H; i < lines_.Length && y <= h; i++, y += LINE_H)
			{
				g.DrawString(lines_[i], 2, y);
			}
		}
	}
}
