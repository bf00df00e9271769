using System;
using System.IO;
using UnityEngine;
using bririlin.unity.panel;
using bririlin.unity.ui;

// A running app for a test: a fresh engine stand-in, a temp save folder, the app component
// as a scene would hold it, fresh framework singletons, and one frame run.
internal static class TestApp {
	private static string dataPath_;

	internal static IApplication Start() {
		Host.Reset();
		Host.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		if (dataPath_ != null && Directory.Exists(dataPath_)) Directory.Delete(dataPath_, true);
		dataPath_ = Path.Combine(Path.GetTempPath(), "gamedev-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dataPath_);
		Host.DataPath = dataPath_;

		IApplication app = new GameObject("App").AddComponent<IApplication>();
		new FormManager();
		new bririlin.unity.ui.Canvas();
		new SoundPlayer();
		FepPanel.Current = null;
		Host.Frame();
		return app;
	}
}
