// OGG サウンド class
using System;
using UnityEngine;

namespace bririlin.unity.ui {

public class SoundOGG : SoundBase {

	private SoundOGG(AudioClip clip) : base(clip) {
	}

	/*
	 * Resources から読み込む (path は "Data/snd/bgm0.ogg" のような拡張子付き)
	 */
	public static SoundBase Load(string path) {
		int i = path.LastIndexOf('.');
		if (i > path.LastIndexOf('/')) path = path.Substring(0, i);
		AudioClip clip = Resources.Load<AudioClip>(path);
		if (clip == null) throw new Exception("SoundOGG: not found " + path);
		return new SoundOGG(clip);
	}
}

}
