using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;
using Xunit;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.surface;
using bririlin.unity.ui;
using Graphics = bririlin.unity.ui.Graphics;

public class FormTests {

	// a form that writes what the form manager asks of it
	class LogForm : FormBase {
		private string name_;
		private List<string> log_;

		public LogForm(string name, List<string> log) : base(1) {
			name_ = name;
			log_ = log;
		}

		public override bool Init() { log_.Add(name_ + ".Init"); return true; }
		public override bool Update() { log_.Add(name_ + ".Update"); return true; }
		public override void Draw(Graphics g) { log_.Add(name_ + ".Draw"); }
		public override bool Finish() { log_.Add(name_ + ".Finish"); return true; }
	}

	// the surface the forms are drawn on
	class GameSurface : SurfaceBase {
		public override bool IsGameSurface() { return true; }
	}

	[Fact]
	public void FormStackRunsInitUpdateDrawAndFinishFrameByFrame() {
		TestApp.Start();
		SurfaceManagerBase surfaces = new SurfaceManagerBase();
		surfaces.AddSurface(new GameSurface());
		bririlin.unity.ui.Canvas.GetInstance().SetSurfaceManager(surfaces);
		FormManager manager = FormManager.GetInstance();
		List<string> log = new List<string>();
		LogForm a = new LogForm("A", log);
		LogForm b = new LogForm("B", log);
		LogForm c = new LogForm("C", log);

		manager.Push(a);
		Host.Frame();
		Assert.Equal(new[] {"A.Init", "A.Update", "A.Draw"}, log);

		log.Clear();
		manager.Push(b);
		Host.Frame();
		Assert.Equal(new[] {"B.Init", "B.Update", "A.Draw", "B.Draw"}, log);

		log.Clear();
		b.Pop();
		Host.Frame();
		Assert.Equal(new[] {"B.Finish", "A.Update", "A.Draw"}, log);
		Assert.Equal(1, manager.GetFormsNum());

		log.Clear();
		manager.ChangeCurrentForm(c);
		Host.Frame();
		Assert.Equal(new[] {"A.Finish", "C.Init", "C.Update", "C.Draw"}, log);
		Assert.Same(c, manager.GetTopForm());
		Assert.Equal(1, manager.GetFormsNum());
	}

	[Fact]
	public void TwoCapturesInARowLeaveTwoFilesNamedByTheirTime() {
		IApplication app = TestApp.Start();
		List<string> files = new List<string>();
		for (int n = 0; n < 2; n++) {
			string[] saved = null;
			app.GetFormManager().Capture(null, new[] { "120:180,_s" }, f => saved = f);
			for (int i = 0; i < 2000 && saved == null; i++) {
				Host.Frame();
				System.Threading.Thread.Sleep(1);
			}
			files.AddRange(saved);
		}
		Assert.Equal(2, Directory.GetFiles(Path.Combine(Application.persistentDataPath, "sd")).Length);
		Assert.NotEqual(files[0], files[1]);
		foreach (string f in files) Assert.Matches(@"^\d{17}_s\.png$", Path.GetFileName(f));
	}

	[Fact]
	public void ImagePackPlacesLinkedEntryAtItsIndex() {
		TestApp.Start();
		byte[] pack = Zip(
			"img.inf", Encoding.ASCII.GetBytes("a.png\r\n2\tb.png\r\n"),
			"a.png", Png(5, 4),
			"b.png", Png(3, 2));

		ResourceManager res = new ResourceManager();
		// a manager made with other list files does not change the lists this one reads
		new ResourceManager("other.inf", null, null, null, null, null, null);
		res.Load(pack);

		Assert.Equal(3, res.img.Length);
		Assert.Equal(5, res.img[0].GetWidth());
		Assert.Equal(4, res.img[0].GetHeight());
		Assert.Null(res.img[1]);
		Assert.Equal(3, res.img[2].GetWidth());
		Assert.Equal(2, res.img[2].GetHeight());

		// an image read from a record's pack keeps the pixels written into it when its texture expires
		RecordStore store = RecordStore.OpenRecordStore(9);
		store.SetRecord(0, pack);
		store.CloseRecordStore();
		ResourceManager stored = new ResourceManager();
		stored.Load(9, 0);
		stored.img[0].SetARGBPixels(0, 0, 1, 1, new int[] { unchecked((int) 0xff102030) }, 0);
		Config.checkCount_ += 301;
		Image.UnuseExpirationImages();
		int[] pixel = new int[1];
		stored.img[0].GetARGBPixels(0, 0, 1, 1, pixel, 0);
		Assert.Equal(unchecked((int) 0xff102030), pixel[0]);
	}

	[Fact]
	public void SoundPackFromResourcesFolderPlaysThroughSoundPlayer() {
		TestApp.Start();
		ResourceManager res = new ResourceManager();
		res.Load("testsnd");

		SoundBase bgm = res.sound[0];
		bgm.SetLoop(-1);
		bgm.SetSoundType(0);
		SoundPlayer.GetInstance().SetVolume(0, 102);
		bgm.Play();
		Assert.True(bgm.IsPlaying());

		SoundPlayer.GetInstance().Suspend();
		SoundPlayer.GetInstance().Resume();
		Assert.True(bgm.IsPlaying());
		bgm.Stop();
		Assert.False(bgm.IsPlaying());
	}

	// ZIP of (name, bytes) pairs
	static byte[] Zip(params object[] entries) {
		MemoryStream ms = new MemoryStream();
		using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true)) {
			for (int i = 0; i < entries.Length; i += 2) {
				using (Stream s = zip.CreateEntry((string) entries[i]).Open()) {
					byte[] data = (byte[]) entries[i + 1];
					s.Write(data, 0, data.Length);
				}
			}
		}
		return ms.ToArray();
	}

	// a PNG of w x h pixels
	static byte[] Png(int w, int h) {
		return new Texture2D(w, h).EncodeToPNG();
	}
}
