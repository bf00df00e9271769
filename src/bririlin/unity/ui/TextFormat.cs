// テキストレイアウトの書式 class
namespace bririlin.unity.ui {

public class TextFormat {
	private int font_; //!< フォントサイズ (-1 は指定なし)

	public TextFormat(int font = -1) {
		font_ = font;
	}

	/*
	 * 書式が指定するフォントサイズ、指定が無ければ -1
	 */
	public int GetFont() {
		return font_;
	}
}

}
