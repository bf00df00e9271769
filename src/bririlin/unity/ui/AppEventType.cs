/*
 * AppEventType
 */
namespace bririlin.unity.ui {

public enum AppEventType {
	Exit,   // アプリ終了
	Sleep,  // 端末のスリープ
	Hidden, // アプリが背面に回った
}

}
