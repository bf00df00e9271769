// アプリ設定 (ゲームの main.MyConfig が継承する。値は MyConfig と揃える)
using System;

namespace bririlin.common.cfg {

public class Config {
	// デバッグフラグ
	public static bool DEBUG = false;
	// logに出力する
	public static bool PRINT = false;
	// デバッグコマンドを使用する
	public static bool DEBUG_CMD = false;
	// デバッグ表示を行う (起動画面で切り替える)
	public static bool SHOW_DEBUG = false;
	// 描画数を数える
	public static bool COUNT_ENABLE = false;
	// FONTをサイズに合わせる
	public static bool LOCALIZE_FONT_SCALE = false;
	// Unity エディタで動かしているか
	public static bool UNITY_EDITOR = false;
	// 再登録を有効
	public static bool REGIST_ENABLE = true;
	// お試し版
	public static bool TRIAL_VERSION = false;
	// サイトの URL (このマシン上)
	public static string URL_SITE = "http://127.0.0.1/";

	// 描画の統計 (COUNT_ENABLE の時、毎フレーム 0 に戻す)
	public static int drawImageCount_;
	public static int drawStringCount_;
	public static int drawShapeCount_;
	public static int drawImageArea_;
	public static int drawSourceImageArea_;
	// 描画フレームの番号 (画像の期限切れ判定に使う)
	public static int checkCount_;

	// Unity で鳴らせないサウンド形式 (同名の .ogg に置き換えて入れてある)
	private static readonly string[] CONVERT_EXT = {"mld", "mmf", "spf", "mid", "wav", "jet"};

	/*
	 * サウンドのファイル名を実際に入っているファイル名にする (mld/mmf/spf/mid/wav/jet → ogg)
	 */
	public static string ConvertExtension(string file) {
		int i = file.LastIndexOf('.');
		if (i == -1 || i < file.LastIndexOf('/')) return file;
		string ext = file.Substring(i + 1).ToLowerInvariant();
		if (Array.IndexOf(CONVERT_EXT, ext) == -1) return file;
		return file.Substring(0, i) + ".ogg";
	}
}

}
