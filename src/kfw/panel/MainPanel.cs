using System;

using bririlin.unity.panel;
using bririlin.unity.ui;

namespace kfw.panel
{
	/**
	 * 文字入力パネル (会社名・ゲーム名・ハード名)
	 */
	public class MainPanel : FepPanel
	{
		public String result_;

		private Canvas canvas_;
		private Action<String> onResult_;

		public MainPanel(String notice, String value) : base(notice, value)
		{
		}

		// 開く。決定で入力した文字列、キャンセルで null が onResult に渡る
		public void Show(Canvas c, Action<String> onResult)
		{
			canvas_ = c;
			onResult_ = onResult;
			Open();
		}

		protected override void OnDecide(String text)
		{
			result_ = text;
			canvas_.ClearKeyBuffer();
			onResult_(text);
		}

		protected override void OnCancel()
		{
			canvas_.ClearKeyBuffer();
			onResult_(null);
		}
	}
}
