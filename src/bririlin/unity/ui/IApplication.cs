// アプリケーション class (シーンに置く MonoBehaviour。ゲームの main.Main はこれを継承する)
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using UnityEngine;
using bririlin.unity.form;
using bririlin.unity.graphics;
using bririlin.unity.panel;
using bririlin.unity.util;

namespace bririlin.unity.ui {

public class IApplication : MonoBehaviour {
	public delegate object UIMethod();

	// UIスレッドで実行待ちの処理
	private class UiTask {
		public UIMethod method_;
		public bool wait_;
		public object result_;
		public Exception error_;
		public bool done_;
	}

	private static IApplication current_;
	private Thread uiThread_;
	private List<UiTask> uiTasks_ = new List<UiTask>();
	private bool termination_;
	private bool running_; // フォームが積まれた
	private bool quit_;
	private bool visible_ = true;
	private int totalFrames_;

	/*
	 * 実行中のアプリケーション
	 */
	public static IApplication GetCurrentApp() {
		return current_;
	}

	/*
	 * 生成時 (このスレッドをUIスレッドとする)
	 */
	protected virtual void Awake() {
		current_ = this;
		uiThread_ = Thread.CurrentThread;
	}

	/*
	 * 毎フレームの処理
	 */
	protected virtual void Update() {
		Canvas.GetInstance().PollInput();
		RunUiTasks();

		FormManagerBase formManager = GetFormManager();
		if (Input.GetKeyDown(KeyCode.Escape) && FepPanel.Current == null) formManager.ProcessBackKey();
		formManager.Execute();
		RunUiTasks();
		formManager.OnDraw();
		MaterialManager.GetInstance().RemoveInvalidMaterials();
		totalFrames_++;

		// フォームがなくなったら (終了要求、終了確認、エラー) アプリを閉じる
		if (formManager.GetFormsNum() > 0) {
			running_ = true;
		} else if ((running_ || termination_) && !quit_) {
			quit_ = true;
			Application.Quit();
		}
	}

	/*
	 * 文字の描画
	 */
	protected virtual void OnGUI() {
		Canvas.GetInstance().OnGUI();
		if (FepPanel.Current != null) FepPanel.Current.OnGUI();
	}

	/*
	 * バックグラウンドへの移行と復帰
	 */
	protected virtual void OnApplicationPause(bool pause) {
		visible_ = !pause;
		if (!pause) GetFormManager().Resume();
	}

	/*
	 * UIスレッドで実行する (UIスレッドからならその場で実行)
	 */
	public object RunOnUiThread(ThreadStart t, bool wait) {
		return RunOnUiThread(delegate() { t(); return null; }, wait);
	}

	public object RunOnUiThread(UIMethod m, bool wait) {
		if (CheckUiThread()) return m();

		UiTask task = new UiTask();
		task.method_ = m;
		task.wait_ = wait;
		lock (uiTasks_) {
			uiTasks_.Add(task);
		}
		if (!wait) return null;

		lock (task) {
			while (!task.done_) Monitor.Wait(task);
		}
		if (task.error_ != null) ExceptionDispatchInfo.Capture(task.error_).Throw();
		return task.result_;
	}

	/*
	 * 溜まっているUIスレッドの処理を実行する
	 */
	private void RunUiTasks() {
		UiTask[] tasks;
		lock (uiTasks_) {
			if (uiTasks_.Count == 0) return;
			tasks = uiTasks_.ToArray();
			uiTasks_.Clear();
		}
		for (int i = 0; i < tasks.Length; i++) {
			UiTask task = tasks[i];
			try {
				task.result_ = task.method_();
			} catch (Exception ex) {
				task.error_ = ex;
				if (!task.wait_) Log.Error("RunOnUiThread", ex);
			} finally {
				lock (task) {
					task.done_ = true;
					Monitor.PulseAll(task);
				}
			}
		}
	}

	public bool CheckUiThread() {
		return Thread.CurrentThread == uiThread_;
	}

	/*
	 * ゲーム座標から画面ピクセルへの拡大率 (%)
	 */
	public float GetScaleRatio(bool b) {
		return 100f;
	}

	public bool IsTermination() {
		return termination_;
	}

	/*
	 * 終了要求 (フォームが片付いたら Application.Quit)
	 */
	public void Terminate() {
		termination_ = true;
	}

	/*
	 * アプリが前面に出ているか
	 */
	public bool Visibe() {
		return visible_;
	}

	public static void Sleep(int ms) {
		Thread.Sleep(ms);
	}

	public FormManagerBase GetFormManager() {
		return FormManager.GetInstance();
	}

	public int GetTotalFrames() {
		return totalFrames_;
	}

	/*
	 * システムプロパティ (未知のキーは null)
	 */
	public static string GetProperty(string key) {
		if (key == "microedition.platform") return SystemInfo.deviceModel;
		return null;
	}

	/*
	 * 画面の向きを既定 (縦) に戻す
	 */
	public void ResetOrientation() {
		Screen.orientation = ScreenOrientation.Portrait;
	}

	public bool IsRendering() {
		return Offscreen.IsRendering();
	}

	public string GetDataPath() {
		return Application.dataPath;
	}
}

}
