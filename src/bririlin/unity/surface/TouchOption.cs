namespace bririlin.unity.surface {
	// タッチ部品のオプション
	public class TouchOption {

		public int[] margin = new int[4]; // 当たり判定の拡張 (左, 右, 上, 下)
		public int flag;                  // 動作フラグ
		public int[] param;               // スクロールバー等の引数 {項目数, 表示数[, 値の種類]}
		public int[] drag;                // ドラッグの引数

		public TouchOption() {
		}

		public TouchOption Margin(int left, int right, int top, int bottom) {
			margin = new int[] {left, right, top, bottom};
			return this;
		}

		// 引数1つはフラグ、2つ以上はスクロールバー等の引数
		public static TouchOption Create(params int[] args) {
			TouchOption opt = new TouchOption();
			if (args.Length == 1) {
				opt.flag = args[0];
			} else if (args.Length > 1) {
				opt.param = args;
			}
			return opt;
		}

		public static TouchOption Drag(int x, int y) {
			return Drag(new int[] {x, y});
		}

		public static TouchOption Drag(int x, int y, int step) {
			return Drag(new int[] {x, y, step});
		}

		public static TouchOption Drag(int x, int y, int w, int h, int stepX, int stepY) {
			return Drag(new int[] {x, y, w, h, stepX, stepY});
		}

		static TouchOption Drag(int[] args) {
			TouchOption opt = new TouchOption();
			opt.drag = args;
			return opt;
		}

		public TouchOption Flag(int f) {
			flag |= f;
			return this;
		}
	}
}
