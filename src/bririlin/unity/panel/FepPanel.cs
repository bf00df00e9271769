using UnityEngine;

namespace bririlin.unity.panel {
	// 文字入力パネル。開いている間はフォームの更新が止まる
	public abstract class FepPanel {

		public static FepPanel Current; // 開いているパネル

		protected string notice_; // 説明
		protected string text_;   // 入力中の文字列
		private int lastFrame_ = -1; // 入力を読んだフレーム

		protected FepPanel(string notice, string text) {
			notice_ = notice;
			text_ = text != null ? text : "";
		}

		protected void Open() {
			Current = this;
		}

		protected void Close() {
			if (Current == this) Current = null;
		}

		// 毎フレームの入力。決定かキャンセルで閉じたら true (フォームが変わったかもしれない)
		public virtual bool Update() {
			// 1フレームに何度呼ばれても入力は1回だけ読む
			if (lastFrame_ == Time.frameCount) return false;
			lastFrame_ = Time.frameCount;

			if (Input.GetKeyDown(KeyCode.Escape)) {
				Close();
				OnCancel();
				return true;
			}
			string s = Input.inputString;
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (c == '\b') {
					if (text_.Length > 0) text_ = text_.Substring(0, text_.Length - 1);
				} else if (c == '\n' || c == '\r') {
					Close();
					OnDecide(text_);
					return true;
				} else {
					text_ += c;
				}
			}
			return false;
		}

		// 説明と入力中の文字列を画面中央に出す
		internal virtual void OnGUI() {
			float y = Screen.height / 2;
			GUI.Label(new Rect(8, y - 24, Screen.width - 16, 20), notice_);
			GUI.Label(new Rect(8, y, Screen.width - 16, 20), text_ + "_");
		}

		protected abstract void OnDecide(string text);

		protected abstract void OnCancel();
	}
}
