using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;
using Xunit;
using bririlin.unity.graphics;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.io;
using java.lang;

public class FrameworkUtilTests {

	[Fact]
	public void ReplaceFillsTabSeparatedArgumentsAndReplacesLiterally() {
		Assert.Equal("Day 3 of May", StringUtil.Replace("Day {0} of {1}", "3\tMay"));
		Assert.Equal("T1461", StringUtil.Replace("T1461", "3"));
		Assert.Equal("T1094 Sato", "T1094 {0}".Replace("Sato"));
		Assert.Equal("a\nb\n", StringUtil.Replace("a<br>b<br>", "<br>", "\n"));
	}

	[Fact]
	public void SplitIsLiteralAndKeepsEmptyFields() {
		Assert.Equal(new string[] { "a", "", "b.c", "" }, StringUtil.Split("a,,b.c,", ","));
		Assert.Equal(new string[] { "x", "y" }, StringUtil.Split("x<br>y", "<br>"));
		Assert.Equal(new string[] { "" }, StringUtil.Split("", "\t"));
	}

	[Fact]
	public void MakeArrayAllocatesEveryLevelEvenWithAZeroLastDimension() {
		string[][] list = JTool.MakeArray<string[][]>(new int[] { 7, 0 });
		Assert.Equal(7, list.Length);
		Assert.All(list, l => Assert.Empty(l));
		int[][][] cube = JTool.MakeArray<int[][][]>(2, 3, 4);
		Assert.Equal(4, cube[1][2].Length);
	}

	[Fact]
	public void EqualPointsAndRectanglesAreOneKeyOfAHashSet() {
		Assert.Single(new HashSet<Point> { new Point(3, 4), new Point(3, 4) });
		Assert.Single(new HashSet<Rectangle> { new Rectangle(1, 2, 3, 4), new Rectangle(1, 2, 3, 4) });
		Assert.Single(new HashSet<RectangleF> { new RectangleF(1, 2, 3.5f, 4), new RectangleF(1, 2, 3.5f, 4) });
	}

	[Fact]
	public void DialogOpensTheUrlAfterATab() {
		TestApp.Start();
		Dialog dialog = new Dialog(Dialog.DIALOG_INFO, "Error");
		dialog.SetText("Failed<br>to connect\thttp://127.0.0.1/help");
		Assert.Equal(Dialog.BUTTON_OK, dialog.Show());
		Assert.Contains("http://127.0.0.1/help", Host.OpenedUrls);
	}

	[Fact]
	public void RecordStoreFallsBackToTheBundledRecordThenReadsWhatWasSet() {
		TestApp.Start();
		string resources = Path.Combine(Path.GetTempPath(), "gamedev-res-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(resources, "RecordStore"));
		File.WriteAllBytes(Path.Combine(resources, "RecordStore", "9_0.bytes"), new byte[] { 1, 2, 3 });
		Host.ResourcesPath = resources;
		try {
			RecordStore.CreateRecordStore();
			RecordStore store = RecordStore.OpenRecordStore(9);
			Assert.Equal(new byte[] { 1, 2, 3 }, store.ReadRecord(0));
			store.SetRecord(0, new byte[] { 7, 8 });
			store.CloseRecordStore();
			Assert.Equal(new byte[] { 7, 8 }, RecordStore.ReadRecord(9, 0));
			Assert.Null(RecordStore.ReadRecord(9, 1));
		} finally {
			Directory.Delete(resources, true);
		}
	}

	[Fact]
	public void JarInflaterReadsEntriesOfAnInMemoryZip() {
		MemoryStream zip = new MemoryStream();
		using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true)) {
			using (Stream s = archive.CreateEntry("img.inf").Open()) s.Write(Encoding.UTF8.GetBytes("logo.png\r\nback.png\n"));
		}
		JarInflater jar = new JarInflater(zip.ToArray());
		Assert.Null(jar.GetDirectory());
		Assert.True(jar.Exist("img.inf"));
		Assert.False(jar.Exist("snd.inf"));
		InputStream stream = jar.GetInputStream("img.inf");
		Assert.Equal("logo.png\r\nback.png\n", JString.New(StreamUtil.Read(stream)));
		stream.Close();
		Assert.Equal(new string[] { "logo.png", "back.png" }, StringUtil.LoadStringArray(jar, "img.inf"));
		Assert.Null(StringUtil.LoadStringArray(jar, "snd.inf"));
		Assert.Throws<FileNotFoundException>(() => jar.GetData("snd.inf"));
		jar.Close();
	}
}
