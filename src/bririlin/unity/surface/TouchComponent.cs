using bririlin.unity.graphics;

namespace bririlin.unity.surface {
	// 描画中に登録されたタッチ部品
	public class TouchComponent {

		public int id;
		public int value;
		public int hasCount;      // この部品を指す Image.TouchTask の数
		public Rectangle rect;    // 画面上の矩形 (ゲーム座標)
		public TouchOption option;

		public TouchComponent(int id, int x, int y, int w, int h, int value, TouchOption option) {
			this.id = id;
			this.value = value;
			this.rect = new Rectangle(x, y, x + w, y + h);
			this.option = option;
		}

		// マージン込みの当たり判定
		public bool Contains(int x, int y) {
			int left = rect.left, right = rect.right, top = rect.top, bottom = rect.bottom;
			if (option != null) {
				left -= option.margin[0];
				right += option.margin[1];
				top -= option.margin[2];
				bottom += option.margin[3];
			}
			return left <= x && x < right && top <= y && y < bottom;
		}
	}
}
