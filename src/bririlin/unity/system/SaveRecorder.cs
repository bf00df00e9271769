// フォームの更新とセーブの排他
// 作ったものが GetInstance() になる。作られていなければ null (FormManagerBase は null を許す)
using System;
using System.Threading;

namespace bririlin.unity.system {

public class SaveRecorder {
	private static SaveRecorder instance_;

	private readonly object lock_ = new object();
	private Thread owner_;

	public SaveRecorder() {
		instance_ = this;
	}

	public static SaveRecorder GetInstance() {
		return instance_;
	}

	/*
	 * 更新の間、他のスレッドの Lock を待たせる
	 * 持っているスレッドがもう一度呼んでもよい (途中で終わったフレームは Unlock されない)
	 */
	public void Lock() {
		lock (lock_) {
			while (owner_ != null && owner_ != Thread.CurrentThread) Monitor.Wait(lock_);
			owner_ = Thread.CurrentThread;
		}
	}

	/*
	 * Lock を解く (何回 Lock していても1回で解ける)
	 * commit: 更新が最後まで済んだ
	 */
	public void Unlock(bool commit) {
		lock (lock_) {
			if (owner_ != Thread.CurrentThread) return;
			owner_ = null;
			Monitor.PulseAll(lock_);
		}
	}
}

}
