// Stand-in for the native (Android/iOS) plug-in, not its code: written from how the project calls it.
// It records each request (one line in Requests) and answers like a user: OK, or YES to a yes/no question.
using System;
using System.Collections.Generic;
using System.IO;

namespace BririlinNative {
	public static class NativePlugin {
		private static readonly List<string> requests_ = new List<string>();

		// what was asked, one line each (a test may clear it)
		public static IList<string> Requests { get { return requests_; } }

		// type 0..2: a message (1 = OK); 3 and 4: a question (4 = YES)
		public static int ShowDialog(int type, string title, string message) {
			Record("ShowDialog " + type + " " + title + " " + message);
			return type >= 3 ? 4 : 1;
		}

		public static void ShowToast(string msg, int duration) {
			Record("ShowToast " + duration + " " + msg);
		}

		// writes <persistentDataPath>/sd/<name> ("{date}" in it becomes the date and time) and returns the path
		public static string SaveToSd(string name, byte[] data) {
			name = name.Replace("{date}", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			string dir = Path.Combine(UnityEngine.Application.persistentDataPath, "sd");
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			File.WriteAllBytes(path, data);
			Record("SaveToSd " + name + " " + data.Length);
			return path;
		}

		public static void TrackPageView(bool packageName, string id, string path) {
			Record("TrackPageView " + packageName + " " + id + " " + path);
		}

		public static void DispatchPageView() {
			Record("DispatchPageView");
		}

		private static void Record(string line) {
			lock (requests_) {
				requests_.Add(line);
			}
		}
	}
}
