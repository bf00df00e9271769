// Java の Thread
using System;
using System.Threading;
using bririlin.unity.util;

namespace java.lang {

public class JThread {
	private Thread thread_;

	/*
	 * r.Run() を新しいスレッドで実行する
	 */
	public JThread(JRunnable r) : this(new ThreadStart(r.Run)) {
	}

	public JThread(ThreadStart body) {
		thread_ = new Thread(delegate() {
			try {
				body();
			} catch (Exception ex) {
				// Java と同じく、捕まらなかった例外はこのスレッドだけを終わらせる
				Log.Error("Exception in thread " + Thread.CurrentThread.ManagedThreadId, ex);
			}
		});
		thread_.IsBackground = true;
	}

	private JThread(Thread thread) {
		thread_ = thread;
	}

	public void Start() {
		thread_.Start();
	}

	public static void Sleep(int ms) {
		Thread.Sleep(ms);
	}

	/*
	 * 呼び出し元のスレッド
	 */
	public static JThread CurrentThread() {
		return new JThread(Thread.CurrentThread);
	}

	/*
	 * 呼び出し元が t のスレッドで動いているか
	 */
	public static bool IsCurrentThread(JThread t) {
		return t.thread_ == Thread.CurrentThread;
	}

	public static void Yield() {
		Thread.Yield();
	}
}

}
