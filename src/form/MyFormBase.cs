using System;
using System.Globalization;

using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;

using main;
using surface;

namespace form
{
	/**
	 * ゲームのフォームの基底 (BootForm, GameForm, SpForm, TitleForm, SubForm)
	 */
	public class MyFormBase : FormBase
	{
		protected AppData apdat_;
		protected Canvas canvas_;
		protected FormManager formMan_;
		protected GameView view_;
		protected IApplication app_;

		// 状態ごとのソフトキー {左, 右} (AppData.softLabels_ の番号)
		public static int[][] softLabels_ = new int[][]{
			new int[]{0, 0},
			new int[]{1, 2},
			new int[]{0, 3},
		};

		public MyFormBase(int id) : base(id)
		{
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			view_ = GameView.GetInstance();
			app_ = IApplication.GetCurrentApp();
		}

		// 一番上のフォームか
		public bool Active()
		{
			return formMan_.GetTopForm() == this;
		}

		public static bool Jp()
		{
			return Language.Japanese();
		}

		// 日本語の文言をいまの言語に
		public static String LT(String jp)
		{
			return Language.TranslateText(jp, true);
		}

		//
		// 数に単位をつける (金額は万円単位)
		// 日本語: 数字 + 単位。conv なら 1億以上は 1億2345万円 の形
		// 他の言語: 3桁区切り + 単位。conv なら単位を翻訳
		//
		public static String UNI(String unit, long v)
		{
			return UNI(unit, v, true);
		}

		public static String UNI(String unit, long v, bool conv)
		{
			if (!Jp())
			{
				return v.ToString("#,0", CultureInfo.InvariantCulture) + (conv ? LT(unit) : unit);
			}
			if (conv && unit.StartsWith("万") && (v >= 10000 || v <= -10000))
			{
				String sign = v < 0 ? "-" : "";
				long a = Math.Abs(v);
				long oku = a / 10000;
				long man = a % 10000;
				if (man == 0)
				{
					return sign + oku + "億" + unit.Substring(1);
				}
				return sign + oku + "億" + man + unit;
			}
			return v + unit;
		}

		public static String YEN(String unit, long v)
		{
			return UNI(unit, v, true);
		}

		public static String YEN(String unit, long v, bool conv)
		{
			return UNI(unit, v, conv);
		}

		public static String YEN(long v)
		{
			return UNI("", v, true);
		}

		public static String YEN(long v, String unit)
		{
			return UNI(unit, v, true);
		}

		// 画面を白で塗り、240四方の箱を中央に置く
		public void SmartBeginPaint(Graphics g)
		{
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(0f, 0f, view_.GetGameWidth(), view_.GetGameHeight());
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
		}
	}
}
