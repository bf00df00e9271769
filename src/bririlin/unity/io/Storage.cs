// ストレージ (アプリに同梱した読み込み専用データ)
using System;
using UnityEngine;
using bririlin.unity.ui;

namespace bririlin.unity.io {

public static class Storage {
	/*
	 * name のデータ。このアプリが使う kind は 3 (同梱データ = Resources) だけ。なければ null
	 */
	public static byte[] Read(int kind, bool flag, string name) {
		return ReadResource(name);
	}

	/*
	 * Resources の path (TextAsset) のバイト列。なければ null
	 */
	internal static byte[] ReadResource(string path) {
		return (byte[])RunOnUiThread(delegate() {
			TextAsset asset = Resources.Load<TextAsset>(path);
			return (asset != null) ? asset.bytes : null;
		});
	}

	/*
	 * Unity の API は UIスレッドでしか使えないので、他のスレッドからは UIスレッドで実行して待つ
	 */
	internal static object RunOnUiThread(IApplication.UIMethod m) {
		IApplication app = IApplication.GetCurrentApp();
		if (app == null) return m();
		return app.RunOnUiThread(m, true);
	}
}

}
