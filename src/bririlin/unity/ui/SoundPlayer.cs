// サウンドプレイヤー class (チャンネル毎の音量・ミュート、一時停止)
using System;
using System.Collections.Generic;
using UnityEngine;

namespace bririlin.unity.ui {

public class SoundPlayer {
	private const int CHANNEL_NUM = 2; // 0:BGM 1:SE

	private static SoundPlayer instance_;

	private GameObject object_;                          // AudioSource を持つ GameObject
	private List<SoundBase> sounds_ = new List<SoundBase>(); // AudioSource を持つサウンド
	private int[] volume_ = new int[CHANNEL_NUM];         // 0～255
	private bool[] mute_ = new bool[CHANNEL_NUM];
	private bool suspended_;

	/*
	 * 生成したものがインスタンスになる
	 */
	public SoundPlayer() {
		for (int i = 0; i < CHANNEL_NUM; i++) volume_[i] = 255;
		instance_ = this;
	}

	public static SoundPlayer GetInstance() {
		if (instance_ == null) new SoundPlayer();
		return instance_;
	}

	/*
	 * チャンネルの音量 (0～255)。鳴っている音には ReflectVolumeAndMute で反映
	 */
	public void SetVolume(int channel, int vol) {
		volume_[channel] = Math.Max(0, Math.Min(255, vol));
	}

	public void SetMute(int channel, bool mute) {
		mute_[channel] = mute;
	}

	/*
	 * 音量とミュートを鳴っている音に反映する
	 */
	public void ReflectVolumeAndMute() {
		for (int i = 0; i < sounds_.Count; i++) {
			if (sounds_[i].IsPlaying()) ReflectVolumeAndMute(sounds_[i]);
		}
	}

	internal void ReflectVolumeAndMute(SoundBase sound) {
		int ch = sound.soundType_;
		sound.source_.volume = volume_[ch] / 255f;
		sound.source_.mute = mute_[ch];
	}

	/*
	 * 全ての音を一時停止する
	 */
	public void Suspend() {
		if (suspended_) return;
		suspended_ = true;
		for (int i = 0; i < sounds_.Count; i++) {
			SoundBase sound = sounds_[i];
			if (sound.source_.isPlaying) {
				sound.source_.Pause();
				sound.paused_ = true;
			}
		}
	}

	/*
	 * 一時停止した音を再開する (毎フレーム呼ばれる)
	 */
	public void Resume() {
		if (!suspended_) return;
		suspended_ = false;
		for (int i = 0; i < sounds_.Count; i++) {
			SoundBase sound = sounds_[i];
			if (sound.paused_) {
				sound.source_.UnPause();
				sound.paused_ = false;
			}
		}
	}

	internal AudioSource CreateSource(SoundBase sound) {
		if (object_ == null) object_ = new GameObject("SoundPlayer");
		sounds_.Add(sound);
		return object_.AddComponent<AudioSource>();
	}

	internal void RemoveSource(SoundBase sound) {
		sounds_.Remove(sound);
	}
}

}
