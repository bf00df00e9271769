// ネイティブプラグインへの橋渡し
using System;
using BririlinNative;

namespace bririlin.unity.native {

public static class BririlinPlugin {
	/*
	 * ネイティブのダイアログを出し、押されたボタン (Dialog.BUTTON_*) を返す
	 * type は Dialog.DIALOG_*
	 */
	public static int ShowDialog(int type, string title, string msg) {
		return NativePlugin.ShowDialog(type, title, msg);
	}

	public static void ShowToast(string msg, int duration) {
		NativePlugin.ShowToast(msg, duration);
	}

	/*
	 * 外部ストレージに保存する。savedPath は保存先 (失敗なら null)
	 */
	public static void SaveToSd(string name, byte[] data, out string savedPath) {
		savedPath = NativePlugin.SaveToSd(name, data);
	}
}

}
