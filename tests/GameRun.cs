using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using bririlin.unity.panel;
using bririlin.unity.ui;

// The whole game as the host runs it: the app component on a scene object, the player loop frame by
// frame, the game-server stand-in on a free port of this machine (MyConfig.SERVER_URL points at it).
// Boot() starts the program afresh on a save folder, as a new process would.
internal static class GameRun {
	private static GameServerStub.GameServer server_;
	private static string url_;
	private static List<KeyValuePair<FieldInfo, object>> initial_;

	private static object Copy(object v) {
		Array a = v as Array;
		if (a == null) return v;
		Array c = (Array)a.Clone();
		if (a.GetType().GetElementType().IsArray) {
			for (int i = 0; i < a.Length; i++) c.SetValue(Copy(a.GetValue(i)), i);
		}
		return c;
	}

	// the game-server stand-in the game talks to
	internal static GameServerStub.GameServer Server { get { return server_; } }

	internal static string NewDataFolder() {
		string dir = Path.Combine(Path.GetTempPath(), "gamedev-game-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	internal static void Boot(string data) {
		if (server_ == null) {
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			url_ = "http://127.0.0.1:" + port + "/";
			server_ = new GameServerStub.GameServer(url_);
			server_.Start();
		}
		// a new process starts with the game's statics as they were before the first boot
		if (initial_ == null) {
			initial_ = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type t in typeof(main.Main).Assembly.GetTypes()) {
				if (t.Namespace != "form" && t.Namespace != "main" && t.Namespace != "surface" || t.IsGenericTypeDefinition) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!f.IsLiteral && !f.IsInitOnly) initial_.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> kv in initial_) kv.Key.SetValue(null, Copy(kv.Value));
		main.MyConfig.SERVER_URL = url_;
		FepPanel.Current = null;
		BririlinNative.NativePlugin.Requests.Clear();
		Host.Reset();
		Host.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		Host.DataPath = data;
		new GameObject("Main").AddComponent<main.Main>();
	}

	// runs frames until the condition holds (false if it never does)
	internal static bool RunUntil(Func<bool> done, int frames = 400) {
		for (int i = 0; i < frames; i++) {
			Host.Frame();
			if (done()) return true;
		}
		return false;
	}

	internal static void Run(int frames) {
		RunUntil(() => false, frames);
	}

	// a key pressed for a few frames, then released, and a few frames for the form to act
	internal static void Press(KeyCode key) {
		Host.SetKey(key, true);
		Run(3);
		Host.SetKey(key, false);
		Run(5);
	}

	internal static bool Shows(string text) {
		foreach (Host.Label l in Host.Labels) {
			if (l.text == text) return true;
		}
		return false;
	}

	internal static bririlin.unity.form.FormBase Top() {
		return FormManager.GetInstance().GetTopForm();
	}

	internal static void BootToTitle(string data) {
		Boot(data);
		Xunit.Assert.True(RunUntil(() => Top() is form.TitleForm));
	}

	// from the title: "new game" and the company name typed into the panel, up to the welcome
	internal static void NewCompany(string name) {
		form.GameForm.StatusY = 0;
		Press(KeyCode.Return);
		Xunit.Assert.NotNull(FepPanel.Current);
		Host.TypeText(name + "\n");
		string welcome = bririlin.unity.util.StringUtil.Replace(form.GameForm.TextFile[1329], name);
		Xunit.Assert.True(RunUntil(() => Shows(welcome)));
	}

	// the welcome read to the end: the office
	internal static void ToOffice() {
		for (int i = 0; i < 10 && !(Top() is form.GameForm); i++) Press(KeyCode.Return);
		Xunit.Assert.IsType<form.GameForm>(Top());
	}

	// a new company "Acme" in its office, at the start of a week (no weekly event for TimeDayWidth frames)
	internal static void Office(string data = null) {
		BootToTitle(data ?? NewDataFolder());
		NewCompany("Acme");
		ToOffice();
		form.GameForm.TimeHour = 0;
	}

	// the last hour of the week runs out; what the week brings is read to its end
	internal static void Week() {
		form.GameForm.TimeHour = form.GameForm.TimeDayWidth - 1;
		Run(1);
		Xunit.Assert.True(PressUntil(() => Top() is form.GameForm && form.GameForm.MainMode == 0));
	}

	// Return pressed until the condition holds (a conversation read to its end, say)
	internal static bool PressUntil(Func<bool> done, KeyCode key = KeyCode.Return) {
		for (int i = 0; i < 20 && !done(); i++) Press(key);
		return done();
	}
}

// the dice of a test: Rndm(n) always gives n - 1, so no chance event (the ones that wait for a 0) comes
internal sealed class NoLuck : Random {
	public override int Next(int maxValue) {
		return maxValue - 1;
	}
}
