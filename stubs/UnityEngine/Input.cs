// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Keys, mouse and typed text as the host set them for the frame; the frame clock.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode {
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		Hash = 35,
		Asterisk = 42,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		KeypadMultiply = 268,
		KeypadEnter = 271,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
	}

	public static class Input {
		// state of this frame, and the edges against the previous frame (set by Host.Frame)
		internal static HashSet<KeyCode> held_ = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> down_ = new HashSet<KeyCode>();
		internal static bool[] mouseHeld_ = new bool[3];
		internal static bool[] mouseDown_ = new bool[3];
		internal static Vector3 mousePosition_;
		internal static string inputString_ = "";

		public static bool GetKey(KeyCode key) { return held_.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down_.Contains(key); }

		// characters typed this frame
		public static string inputString { get { return inputString_; } }

		public static bool GetMouseButton(int button) { return button >= 0 && button < 3 && mouseHeld_[button]; }
		public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && mouseDown_[button]; }

		// pixels, origin bottom-left
		public static Vector3 mousePosition { get { return mousePosition_; } }
	}

	public static class Time {
		internal static int frameCount_;

		public static int frameCount { get { return frameCount_; } }

		public static float time { get { return (float)Seconds(); } }

		internal static double Seconds() {
			return frameCount_ / 30.0;
		}
	}
}
