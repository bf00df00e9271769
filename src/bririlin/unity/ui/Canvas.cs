// キャンバス class (画面・キー入力・ソフトキー)
using System;
using System.Threading;
using UnityEngine;
using bririlin.unity.graphics;
using bririlin.unity.surface;

namespace bririlin.unity.ui {

public class Canvas {
	// 画面下のソフトキーの帯の高さ (ピクセル)
	private const int SOFTKEY_HEIGHT = 20;
	private const int SOFTKEY_FONT_SIZE = 12;

	// Unity のキーと DoJa のキー (1 << キーコード)
	private static readonly KeyCode[] KEYS = {
		KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.RightArrow, KeyCode.DownArrow,
		KeyCode.Return, KeyCode.KeypadEnter, KeyCode.F1, KeyCode.F2,
		KeyCode.Alpha0, KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3, KeyCode.Alpha4,
		KeyCode.Alpha5, KeyCode.Alpha6, KeyCode.Alpha7, KeyCode.Alpha8, KeyCode.Alpha9,
		KeyCode.Keypad0, KeyCode.Keypad1, KeyCode.Keypad2, KeyCode.Keypad3, KeyCode.Keypad4,
		KeyCode.Keypad5, KeyCode.Keypad6, KeyCode.Keypad7, KeyCode.Keypad8, KeyCode.Keypad9,
		KeyCode.Asterisk, KeyCode.KeypadMultiply, KeyCode.Hash,
	};
	private static readonly int[] KEY_BITS = {
		0x10000, 0x20000, 0x40000, 0x80000,
		0x100000, 0x100000, 0x200000, 0x400000,
		0x1, 0x2, 0x4, 0x8, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200,
		0x1, 0x2, 0x4, 0x8, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200,
		0x400, 0x400, 0x800,
	};

	private static Canvas instance_;
	private static bool backLight_ = true;

	private SurfaceManagerBase surfaceManager_;
	private Graphics screen_;
	private object paintLock_ = new object();
	private Image.TextRenderTask[] paintedTexts_ = new Image.TextRenderTask[0];

	// キー状態
	private object keyLock_ = new object();
	private int held_;    // 今押されているキー
	private int latched_; // 前回の DecideKeyState から押されたキー (1フレームだけの押下も残す)
	private int blocked_; // ClearKeyBuffer の時に押されていたキー (離すまで無視する)
	private int state_;
	private int pulse_;
	private int repeat_;
	private int[] holdCount_ = new int[32];
	private int repeatInterval_ = 10;
	private int doubleInterval_;

	// ソフトキーのラベル (SetSoftLabel で受け、UpdateSoftLabel で表示に反映する)
	private string[] softLabels_ = new string[4];
	private string[] shownLabels_ = new string[4];

	internal bool linearFilter_ = true;
	private bool fullscreen_;
	private int aspectWidth_;
	private int aspectHeight_;

	private GUIStyle style_;
	private GUIContent content_;

	//################################################################################
	// 生成
	//################################################################################

	public Canvas() {
		instance_ = this;
		screen_ = new Graphics();
		Offscreen.DepthBits = screen_.GetDepthBits();
	}

	public static Canvas GetInstance() {
		if (instance_ == null) new Canvas();
		return instance_;
	}

	public void SetSurfaceManager(SurfaceManagerBase manager) {
		surfaceManager_ = manager;
	}

	public SurfaceManagerBase GetSurfaceManager() {
		return surfaceManager_;
	}

	//################################################################################
	// キー
	//################################################################################

	/*
	 * 毎フレーム Unity の入力を読む
	 */
	internal void PollInput() {
		int held = 0;
		int down = 0;
		for (int i = 0; i < KEYS.Length; i++) {
			if (Input.GetKey(KEYS[i])) held |= KEY_BITS[i];
			if (Input.GetKeyDown(KEYS[i])) down |= KEY_BITS[i];
		}
		lock (keyLock_) {
			blocked_ &= held;
			held_ = held & ~blocked_;
			latched_ |= down & ~blocked_;
		}
	}

	/*
	 * タッチ等によるキーの押下 (次の DecideKeyState で1回押されたことになる)
	 */
	internal void PressKey(int bits) {
		lock (keyLock_) {
			latched_ |= bits;
		}
	}

	/*
	 * このフレームのキー状態を確定する (押下とリピートは前回の確定との差)
	 */
	public void DecideKeyState() {
		lock (keyLock_) {
			int state = held_ | latched_;
			pulse_ = latched_ | (state & ~state_);
			latched_ = 0;
			state_ = state;
			repeat_ = 0;
			for (int i = 0; i < holdCount_.Length; i++) {
				int bit = 1 << i;
				if ((state & bit) == 0) {
					holdCount_[i] = 0;
				} else if ((pulse_ & bit) != 0) {
					holdCount_[i] = 0;
					repeat_ |= bit;
				} else {
					holdCount_[i]++;
					if (repeatInterval_ > 0 && holdCount_[i] % repeatInterval_ == 0) repeat_ |= bit;
				}
			}
		}
	}

	public bool CheckKeyState(int mask) {
		return (state_ & mask) != 0;
	}

	public bool CheckKeyPulse(int mask) {
		return (pulse_ & mask) != 0;
	}

	public bool CheckKeyRepeat(int mask) {
		return (repeat_ & mask) != 0;
	}

	/*
	 * 今押されているキー
	 */
	public int GetKeypadState() {
		return held_;
	}

	public void SetKeyRepeatInterval(int frames) {
		repeatInterval_ = frames;
	}

	public void SetKeyDoubleInterval(int frames) {
		doubleInterval_ = frames;
	}

	/*
	 * キーを忘れる。押されているキーは一度離すまで押されていないことにする
	 */
	public void ClearKeyBuffer() {
		lock (keyLock_) {
			blocked_ |= held_;
			held_ = latched_ = state_ = pulse_ = repeat_ = 0;
			Array.Clear(holdCount_, 0, holdCount_.Length);
		}
	}

	//################################################################################
	// ソフトキー
	//################################################################################

	public void SetSoftLabel(string left, string right, string s3, string s4) {
		lock (softLabels_) {
			softLabels_[0] = left;
			softLabels_[1] = right;
			softLabels_[2] = s3;
			softLabels_[3] = s4;
		}
	}

	public void UpdateSoftLabel() {
		lock (softLabels_) {
			Array.Copy(softLabels_, shownLabels_, softLabels_.Length);
		}
	}

	//################################################################################
	// 描画
	//################################################################################

	/*
	 * 画面の描画を始める。他のスレッドが描画中なら null
	 */
	public Graphics BeginPaint() {
		if (!Monitor.TryEnter(paintLock_)) return null;
		if (!screen_.Begin(0)) {
			Monitor.Exit(paintLock_);
			return null;
		}
		screen_.GetTarget().textRenderTasks_.Clear();
		return screen_;
	}

	public void EndPaint() {
		if (!Monitor.IsEntered(paintLock_)) return;
		try {
			if (!fullscreen_) {
				// ソフトキーの帯
				screen_.SetOrigin(0, 0);
				screen_.ClearClip();
				screen_.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
				screen_.FillRect(0, GetHeight(), Screen.width, Screen.height - GetHeight());
			}
			screen_.End();
			paintedTexts_ = screen_.GetTarget().textRenderTasks_.ToArray();
		} finally {
			Monitor.Exit(paintLock_);
		}
	}

	/*
	 * Offscreen の Graphics の描画を始める
	 */
	public Graphics BeginPaint(Graphics g) {
		return BeginPaint(g, 0);
	}

	public void EndPaint(Graphics g) {
		g.End();
	}

	/*
	 * Offscreen の静的描画 id 番
	 */
	public Graphics BeginPaint(Graphics g, int id) {
		return g.Begin(id) ? g : null;
	}

	public void EndPaint(Graphics g, int id) {
		g.End();
	}

	/*
	 * 最後に描いた画面のメッシュ、文字列、ソフトキーのラベルを描く (OnGUI から)
	 */
	internal void OnGUI() {
		if (!backLight_) return;
		Image.TextRenderTask[] texts;
		lock (paintLock_) {
			MeshManager meshMan = screen_.GetMeshManager();
			if (meshMan != null) meshMan.RenderMesh(Matrix4x4.identity);
			texts = paintedTexts_;
		}
		if (style_ == null) {
			style_ = new GUIStyle();
			content_ = new GUIContent();
		}
		for (int i = 0; i < texts.Length; i++) {
			Font f = texts[i].Font;
			DrawLabel(texts[i].Text, texts[i].X, texts[i].Y, f.GetFont(), f.GetHeight(), f.GetFontStyle(), Graphics.ArgbToColor(texts[i].Color), 0);
		}
		if (fullscreen_) return;

		string[] labels;
		lock (softLabels_) {
			labels = (string[])shownLabels_.Clone();
		}
		UnityEngine.Font font = screen_.GetFont(null).GetFont();
		float y = GetHeight() + (SOFTKEY_HEIGHT - SOFTKEY_FONT_SIZE) / 2;
		int w = Screen.width;
		// 左, 右, 3番目 (左寄り中央), 4番目 (右寄り中央)
		float[] xs = { 2, w - 2, w / 3f, w * 2 / 3f };
		int[] aligns = { 0, 2, 1, 1 };
		for (int i = 0; i < labels.Length; i++) {
			if (!string.IsNullOrEmpty(labels[i])) DrawLabel(labels[i], xs[i], y, font, SOFTKEY_FONT_SIZE, FontStyle.Normal, Color.white, aligns[i]);
		}
	}

	// align: 0 左端, 1 中央, 2 右端が x
	private void DrawLabel(string text, float x, float y, UnityEngine.Font font, int fontSize, FontStyle fontStyle, Color color, int align) {
		style_.font = font;
		style_.fontSize = fontSize;
		style_.fontStyle = fontStyle;
		style_.normal.textColor = color;
		content_.text = text;
		Vector2 size = style_.CalcSize(content_);
		GUI.Label(new Rect(x - size.x * align / 2, y, size.x, size.y), text, style_);
	}

	//################################################################################
	// 画面
	//################################################################################

	/*
	 * 画面の明かり (消えている間は何も表示しない)
	 */
	public static void BackLight(bool on) {
		backLight_ = on;
	}

	public static void OpenBrowser(string url) {
		Application.OpenURL(url);
	}

	/*
	 * 画像の既定のフィルタを線形補間にするか (false ならドットのまま拡大)
	 */
	public void SetLinearFilterEnable(bool on) {
		linearFilter_ = on;
	}

	/*
	 * ゲーム座標での大きさ (拡大率 100%: 画面のピクセル。ソフトキーの帯を除く)
	 */
	public int GetWidth() {
		return Screen.width;
	}

	public int GetHeight() {
		if (aspectWidth_ > 0) return GetWidth() * aspectHeight_ / aspectWidth_;
		return fullscreen_ ? Screen.height : Screen.height - SOFTKEY_HEIGHT;
	}

	public bool IsFullscreen() {
		return fullscreen_;
	}

	/*
	 * ソフトキーの帯を消して画面全体を使う
	 */
	public void Fullscreen(bool on) {
		fullscreen_ = on;
	}

	/*
	 * 画面の縦横比を w:h とみなす (スクリーンショット用)
	 */
	public void SetAspectRatio(int w, int h) {
		aspectWidth_ = w;
		aspectHeight_ = h;
	}

	public void SetAspectRatio() {
		aspectWidth_ = aspectHeight_ = 0;
	}
}

}
