using bririlin.unity.surface;
using bririlin.unity.ui;

namespace bririlin.unity.form {
	// フォーム (FormManagerBase のスタックに積まれる画面)
	public class FormBase {

		internal int formProcMode_ = FormManagerBase.MODE_INIT;
		internal FormManagerBase formManager_;
		internal int continuousUpdate_;
		internal string leftSoftLabel_;
		internal string rightSoftLabel_;
		internal string softLabel3_;
		internal string softLabel4_;
		protected int id_;

		public FormBase(int id) {
			id_ = id;
		}

		public int GetId() {
			return id_;
		}

		// 積まれた後に一度。true で更新へ、false なら次のフレームでやり直し
		public virtual bool Init() {
			return true;
		}

		// 最上位フォームの1ステップ。true で描画へ
		public virtual bool Update() {
			return true;
		}

		public virtual void Draw(Graphics g) {
		}

		// アプリ復帰後。true まで繰り返す
		public virtual bool Resume() {
			return true;
		}

		// 後片付け。true でスタックから外れる
		public virtual bool Finish() {
			return true;
		}

		// 最上位でなくても毎回描くか。画面は毎フレーム作り直すので下のフォームも描く
		public virtual bool CheckMainWindow() {
			return true;
		}

		// アプリイベント。true で処理済み
		public virtual bool ProcessEvent(AppEvent e) {
			return false;
		}

		// バックキー。true で処理済み (どのフォームも処理しなければ終了確認)
		public virtual bool ProcessBackKey() {
			return false;
		}

		// タッチ。true で既定の処理 (キー入力か SetTouchValue) を行う
		public virtual bool OnTouchEvent(TouchEvent e) {
			return true;
		}

		// タッチ部品の値 (type は上位16bit の種類)
		public virtual int GetTouchValue(int type, int index) {
			return 0;
		}

		public virtual void SetTouchValue(int type, int value) {
		}

		public bool IsAlive() {
			return formManager_ != null && formProcMode_ != FormManagerBase.MODE_FINISH;
		}

		// ソフトキーのラベル。最上位なら画面にも反映
		public void SetSoftLabel(string left, string right, string label3, string label4) {
			leftSoftLabel_ = left;
			rightSoftLabel_ = right;
			softLabel3_ = label3;
			softLabel4_ = label4;
			if (formManager_ != null && formManager_.GetTopForm() == this) {
				Canvas.GetInstance().SetSoftLabel(left, right, label3, label4);
			}
		}

		// 自分を閉じる
		public bool Pop() {
			if (formManager_ == null) return false;
			return formManager_.Pop(this);
		}
	}
}
