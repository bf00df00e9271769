// フォームマネージャ class (FormManagerBase の実体、シングルトン)
using UnityEngine;
using bririlin.unity.form;

namespace bririlin.unity.ui {

public class FormManager : FormManagerBase {
	private static FormManager instance_;

	private int fps_;         // 直近1秒の描画フレーム数
	private int drawnFrames_; // 計測中の描画フレーム数
	private float fpsTime_;   // 計測開始時刻

	/*
	 * 生成したものがインスタンスになる
	 */
	public FormManager() {
		instance_ = this;
		fpsTime_ = Time.time;
	}

	public static FormManager GetInstance() {
		if (instance_ == null) new FormManager();
		return instance_;
	}

	/*
	 * 1秒あたりの描画フレーム数
	 */
	public int GetFps() {
		return fps_;
	}

	/*
	 * デバッグ版はキーの確定を MyConfig.UpdataDebugFlag が行い、数字キーでデバッグ表示を切り替える
	 */
	protected override void PreUpdate() {
		if (main.MyConfig.DEBUG) {
			main.MyConfig.UpdataDebugFlag();
		} else {
			base.PreUpdate();
		}
	}

	protected override void Drawn() {
		drawnFrames_++;
		float now = Time.time;
		if (now - fpsTime_ >= 1f) {
			fps_ = (int) (drawnFrames_ / (now - fpsTime_) + 0.5f);
			drawnFrames_ = 0;
			fpsTime_ = now;
		}
	}
}

}
