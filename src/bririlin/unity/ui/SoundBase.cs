// サウンド class (SoundPlayer が持つ GameObject の AudioSource で鳴らす)
using System.Threading;
using UnityEngine;

namespace bririlin.unity.ui {

public class SoundBase {
	protected AudioClip clip_;
	protected string name_;
	protected int loop_;      // ループ回数 (-1 で無限)
	internal int soundType_;  // チャンネル (0:BGM 1:SE)
	internal AudioSource source_;
	internal bool paused_;    // Suspend で止めている

	protected SoundBase(AudioClip clip) {
		clip_ = clip;
	}

	public void SetName(string name) {
		name_ = name;
	}

	public void SetLoop(int n) {
		loop_ = n;
	}

	public void SetSoundType(int type) {
		soundType_ = type;
	}

	/*
	 * 再生する (UIスレッドで実行)
	 */
	public void Play() {
		IApplication.GetCurrentApp().RunOnUiThread(new ThreadStart(_play), true);
	}

	private void _play() {
		if (clip_ == null) return;
		SoundPlayer player = SoundPlayer.GetInstance();
		if (source_ == null) source_ = player.CreateSource(this);
		source_.clip = clip_;
		source_.loop = loop_ < 0;
		player.ReflectVolumeAndMute(this);
		source_.Play();
		paused_ = false;
	}

	/*
	 * 停止する (UIスレッドで実行)
	 */
	public void Stop() {
		IApplication.GetCurrentApp().RunOnUiThread(new ThreadStart(_stop), true);
	}

	private void _stop() {
		if (source_ != null) source_.Stop();
		paused_ = false;
	}

	public bool IsPlaying() {
		return source_ != null && (source_.isPlaying || paused_);
	}

	/*
	 * 解放する
	 */
	public void Dispose() {
		IApplication.GetCurrentApp().RunOnUiThread(new ThreadStart(_dispose), true);
	}

	private void _dispose() {
		if (source_ != null) {
			source_.Stop();
			SoundPlayer.GetInstance().RemoveSource(this);
			UnityEngine.Object.Destroy(source_);
			source_ = null;
		}
		paused_ = false;
		clip_ = null;
	}
}

}
