using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;
using bririlin.unity.ui;
using form;
using main;

// The start: main.Main boots through BootForm to the title, and the boot's error paths.
public class BootTests {
	[Fact]
	public void BootReachesTheTitle() {
		GameRun.Boot(GameRun.NewDataFolder());
		Assert.True(GameRun.RunUntil(() => GameRun.Top() is TitleForm));
		GameRun.Run(2);

		Assert.Same(AppData.GetInstance().frmTitle_, GameRun.Top());
		Assert.True(GameRun.Shows(GameForm.TextFile[2]));
		Assert.Equal(GameForm.TextFile[13], GameRun.Top().rightSoftLabel_);
	}

	[Fact]
	public void MissingTextPackGivesTheLoadFailureDialog() {
		string data = GameRun.NewDataFolder();
		Directory.CreateDirectory(Path.Combine(data, "RecordStore", "1"));
		using (ZipArchive zip = new ZipArchive(File.Create(Path.Combine(data, "RecordStore", "1", "0.dat")), ZipArchiveMode.Create)) {
		}
		GameRun.Boot(data);

		Assert.True(GameRun.RunUntil(() => GameRun.Top() is SubForm));
		GameRun.Run(2);
		Assert.True(GameRun.Shows("読み込みに失敗しました。"));

		GameRun.Press(KeyCode.Return);
		Assert.Equal(0, FormManager.GetInstance().GetFormsNum());
	}

	[Fact]
	public void UnreachableServerFailsTheFirstBootWithAConnectionMessage() {
		GameRun.Boot(GameRun.NewDataFolder());
		MyConfig.SERVER_URL = "http://127.0.0.1:1/";

		Assert.True(GameRun.RunUntil(() => GameRun.Top() is SubForm));
		Assert.Equal("サーバーに接続できませんでした。", AppData.GetInstance().GetHttpErrorText());
	}

	[Fact]
	public void RefusedRegistrationGivesTheErrorDialogAndRemovesTheForms() {
		string data = GameRun.NewDataFolder();
		GameRun.Boot(data);
		Assert.True(GameRun.RunUntil(() => GameRun.Top() is TitleForm));
		AppData.GetInstance().sysSave_.ints[5] = 1;
		AppData.GetInstance().SaveSystem();

		GameRun.Boot(data);
		Assert.True(GameRun.RunUntil(() => Host.QuitRequested));

		string error = AppData.GetInstance().GetHttpErrorText();
		Assert.Contains("403", error);
		Assert.Contains(BririlinNative.NativePlugin.Requests, r => r.StartsWith("ShowDialog") && r.EndsWith(error));
		Assert.Equal(0, FormManager.GetInstance().GetFormsNum());
		Assert.Equal(0, AppData.GetInstance().sysSave_.ints[5]);
	}
}
