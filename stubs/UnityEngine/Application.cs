// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// The player: paths, platform, language, screen, device; screenshots and URLs.
using System;
using System.IO;

namespace UnityEngine {
	public enum RuntimePlatform {
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
	}

	public enum SystemLanguage {
		English = 10,
		Japanese = 22,
	}

	public static class Application {
		internal static SystemLanguage systemLanguage_ = SystemLanguage.Japanese;

		// the folder for saved data (Host.DataPath); it exists once asked for
		public static string persistentDataPath {
			get {
				Directory.CreateDirectory(Host.DataPath);
				return Host.DataPath;
			}
		}

		// the folder that holds the game data (the parent of the Resources folder)
		public static string dataPath { get { return Path.GetDirectoryName(Path.GetFullPath(Host.ResourcesPath)); } }

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		// Japanese unless the host sets another language
		public static SystemLanguage systemLanguage { get { return systemLanguage_; } }

		// a PNG of the screen size (blank: nothing is rasterized), written whole under its name at once
		public static void CaptureScreenshot(string filename) {
			byte[] png = new Texture2D(Screen.width, Screen.height).EncodeToPNG();
			string tmp = filename + ".tmp";
			File.WriteAllBytes(tmp, png);
			File.Move(tmp, filename, true);
		}

		public static void OpenURL(string url) {
			Host.RecordUrl(url);
		}

		public static void Quit() {
			Host.quitRequested_ = true;
		}
	}

	public static class Screen {
		internal const int WIDTH = 240;
		internal const int HEIGHT = 400;	// a portrait phone: 240 x 380 game area and a 20 px soft-key bar

		public static int width { get { return WIDTH; } }
		public static int height { get { return HEIGHT; } }

		// kept; the stand-in's screen does not turn
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}

	public enum ScreenOrientation {
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5,
	}

	public static class SystemInfo {
		public static string deviceModel { get { return "Stand-in PC"; } }
	}
}
