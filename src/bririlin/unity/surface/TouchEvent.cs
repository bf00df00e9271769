namespace bririlin.unity.surface {
	// フォームに渡すタッチイベント
	public class TouchEvent {

		public const int DOWN = 0; // 押した

		public int type;
		public int x;
		public int y;
		public TouchComponent component;

		public TouchEvent(int type, int x, int y, TouchComponent component) {
			this.type = type;
			this.x = x;
			this.y = y;
			this.component = component;
		}
	}
}
