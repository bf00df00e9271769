// アプリのサービス (毎フレームの更新と予約セーブ)
// 作ったものが GetInstance() になる。作られていなければ null (FormManagerBase は null を許す)
using System;

namespace bririlin.unity.system {

public abstract class BririlinBase {
	private static BririlinBase instance_;

	// フレームの最後に行うセーブ (1: Save, 2: SaveAll)
	public int reserveSave;
	// 予約セーブを行ってよいか (フレーム中の例外でも立つ)
	public bool reserveSaveEnable;

	protected BririlinBase() {
		instance_ = this;
	}

	public static BririlinBase GetInstance() {
		return instance_;
	}

	/*
	 * 毎フレーム、一番上のフォームの更新の前に呼ばれる
	 */
	public abstract void Update();

	/*
	 * 変更のあったデータを保存する
	 */
	public abstract void Save();

	/*
	 * すべてのデータを保存する
	 */
	public abstract void SaveAll();
}

}
