// The host's part, as Unity's player would do it: a scene object holding the app component, the player
// loop run frame by frame, keys pressed and text typed at the frames asked for, and what the screen
// shows printed at the frames asked for (native dialogs when they come).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using bririlin.unity.ui;

static class Program {
	// frames a pressed key stays down
	const int KEY_HOLD = 3;

	static int Main(string[] args) {
		int frames = 300;
		string data = Path.Combine(Directory.GetCurrentDirectory(), "gamedev-data");
		List<KeyValuePair<int, KeyCode>> keys = new List<KeyValuePair<int, KeyCode>>();
		List<KeyValuePair<int, string>> texts = new List<KeyValuePair<int, string>>();
		HashSet<int> shows = new HashSet<int>();

		try {
			for (int i = 0; i < args.Length; i++) {
				string opt = args[i];
				if (i + 1 >= args.Length) throw new ArgumentException(opt + " needs a value");
				string v = args[++i];
				if (opt == "--frames") {
					frames = int.Parse(v);
				} else if (opt == "--data") {
					data = Path.GetFullPath(v);
				} else if (opt == "--show") {
					shows.Add(int.Parse(v));
				} else if (opt == "--key") {
					int p = v.IndexOf(':');
					keys.Add(new KeyValuePair<int, KeyCode>(int.Parse(v.Substring(0, p)), (KeyCode)Enum.Parse(typeof(KeyCode), v.Substring(p + 1), true)));
				} else if (opt == "--text") {
					int p = v.IndexOf(':');
					// "\n" (backslash n) types the enter of a text entry
					texts.Add(new KeyValuePair<int, string>(int.Parse(v.Substring(0, p)), v.Substring(p + 1).Replace("\\n", "\n")));
				} else {
					throw new ArgumentException("unknown option " + opt);
				}
			}
		} catch (Exception e) {
			Console.Error.WriteLine(e.Message);
			Console.Error.WriteLine("usage: example [--frames N] [--data DIR] [--key FRAME:KEYCODE]... [--text FRAME:STRING]... [--show FRAME]...");
			return 2;
		}

		Host.DataPath = data;
		new GameObject("Main").AddComponent<main.Main>();
		int asked = 0;
		int opened = 0;

		for (int f = 1; f <= frames; f++) {
			foreach (KeyValuePair<int, KeyCode> k in keys) {
				if (k.Key == f) {
					Host.SetKey(k.Value, true);
				} else if (k.Key + KEY_HOLD == f) {
					Host.SetKey(k.Value, false);
				}
			}
			foreach (KeyValuePair<int, string> t in texts) {
				if (t.Key == f) Host.TypeText(t.Value);
			}

			Host.Frame();

			// native dialogs and toasts show over the screen: print them when they come
			while (asked < BririlinNative.NativePlugin.Requests.Count) {
				Console.WriteLine("frame " + f + ": native " + BririlinNative.NativePlugin.Requests[asked++]);
			}
			// a browser or store page opened over the game
			while (opened < Host.OpenedUrls.Count) {
				Console.WriteLine("frame " + f + ": opened " + Host.OpenedUrls[opened++]);
			}
			if (shows.Contains(f)) Show(f);
			if (Host.QuitRequested) {
				Console.WriteLine("frame " + f + ": the app quit, " + FormManager.GetInstance().GetFormsNum() + " forms left");
				break;
			}
		}
		return 0;
	}

	// the form stack (bottom first), the soft-key labels and the texts drawn this frame
	static void Show(int frame) {
		Console.WriteLine("=== frame " + frame + " ===");
		FormManager fm = FormManager.GetInstance();
		Console.Write("forms:");
		for (int i = 0; i < fm.GetFormsNum(); i++) Console.Write(" [" + fm.GetForm(i) + "]");
		Console.WriteLine();

		// the soft-key bar is below the game area
		int bar = bririlin.unity.ui.Canvas.GetInstance().GetHeight();
		List<string> soft = new List<string>();
		List<string> texts = new List<string>();
		foreach (Host.Label l in Host.Labels) {
			string s = "(" + (int)l.rect.x + "," + (int)l.rect.y + ") " + l.text;
			if (l.rect.y >= bar) {
				soft.Add(s);
			} else {
				texts.Add(s);
			}
		}
		Console.WriteLine("soft keys: " + (soft.Count == 0 ? "-" : string.Join("  ", soft)));
		// how images are scaled (Point: sharp dots, Bilinear: smoothed) and the sounds playing
		Console.WriteLine("images: " + string.Join(", ", Host.ImageFilters));
		List<string> sounds = new List<string>();
		foreach (AudioSource a in Host.Sounds) sounds.Add(a.clip.name + (a.mute ? " (muted)" : " (volume " + a.volume.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + ")"));
		Console.WriteLine("sounds: " + (sounds.Count == 0 ? "-" : string.Join("  ", sounds)));
		Console.WriteLine("texts:");
		foreach (string s in texts) Console.WriteLine("  " + s);
	}
}
