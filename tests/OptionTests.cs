using UnityEngine;
using Xunit;
using bririlin.unity.io;
using bririlin.unity.util;
using form;
using main;

// Reached from the title and the office's menu: continue through the load slot, the online ranking, the save
// upload, the volume and the dot display.
public class OptionTests {
	// a screen of the office's menu, open on the entry statusY
	static void Open(int modeForm, int statusY) {
		GameForm.ModeForm = modeForm;
		GameForm.StatusY = statusY;
		GameRun.Run(2);
	}

	[Fact]
	public void ContinueOffersTheManualAndTheAutoSaveAndLoadsThePickedOne() {
		string data = GameRun.NewDataFolder();
		GameRun.Office(data);
		GameRun.Press(KeyCode.F1);
		int manualDay = GameForm.TimeDay;
		// the last hour of a month: saved automatically as the week ends
		GameForm.TimeDay += 3 - GameForm.TimeDay % 4;
		GameForm.TimeHour = GameForm.TimeDayWidth - 1;
		Assert.True(GameRun.RunUntil(() => GameForm.KirokuLoadAuto == 1));

		GameRun.BootToTitle(data);
		GameRun.Press(KeyCode.Return);
		Assert.Equal(101, GameForm.ModeForm);
		Assert.Equal(2, System.Linq.Enumerable.Count(Host.Labels, l => l.text == "Acme"));
		System.Collections.Generic.IList<Host.Label> rows = Host.Labels;

		// the auto row names the week the loaded game goes on at
		GameRun.Press(KeyCode.UpArrow);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.RunUntil(() => bririlin.unity.ui.FormManager.GetInstance().GetForm(0) is GameForm));
		GameRun.Run(1);
		int d = GameForm.TimeDay;
		string date = StringUtil.Replace(GameForm.TextFile[1053], (d / 48 + 1) + "\t" + (d / 4 % 12 + 1) + "\t" + (d % 4 + 1));
		Assert.Contains(rows, l => l.text == date);
		Assert.NotEqual(manualDay, d);
	}

	[Fact]
	public void RankingPagesToTheCompanyAndAFailedConnectionGivesTheNetworkError() {
		GameRun.Office();
		// eight companies with more money than Acme's: Acme is ninth, on the second page
		for (int i = 1; i <= 8; i++) {
			AppData.GetInstance().Post("rank.cgi", "mode=2&uid=rival" + i + "&kidou=1&game=G&company=Rival" + i + "&honsu=0&money=" + (5000 + i) + "&houkou=0");
		}
		Open(6, 3);
		GameRun.Press(KeyCode.Return);
		Assert.Equal(100, GameForm.ModeForm);
		Assert.Equal("", GameRun.Top().leftSoftLabel_);

		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.Shows(GameForm.TextFile[1788]));
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.Shows("Rival8"));
		Assert.False(GameRun.Shows("Acme"));
		Assert.Equal(GameForm.TextFile[16], GameRun.Top().leftSoftLabel_);
		GameRun.Press(KeyCode.DownArrow);
		Assert.True(GameRun.Shows("Acme"));
		Assert.True(GameRun.Shows(StringUtil.Replace(GameForm.TextFile[1791], "9")));
		GameRun.Press(KeyCode.UpArrow);
		Assert.True(GameRun.Shows("Rival8"));
		GameRun.Press(KeyCode.F1);
		Assert.True(GameRun.Shows("Acme"));
		GameRun.Press(KeyCode.F2);
		Assert.Equal(1, GameForm.NetPage);

		MyConfig.SERVER_URL = "http://127.0.0.1:1/";
		GameRun.Press(KeyCode.Return);
		Assert.Equal(15, GameForm.ModeForm);
		Assert.True(GameRun.Shows(GameForm.TextFile[1606]));
		GameRun.Press(KeyCode.Return);
		Assert.Equal(100, GameForm.ModeForm);
		Assert.Equal(1, GameForm.NetPage);
	}

	[Fact]
	public void DigitNineSendsTheSaveToTheServer() {
		GameRun.Office();
		GameRun.Press(KeyCode.F1);
		GameRun.Press(KeyCode.Alpha9);

		RecordStore store = RecordStore.OpenRecordStore(2);
		byte[] save = store.ReadRecord(1);
		store.CloseRecordStore();
		Assert.Equal(save, GameRun.Server.SavedData(MyConfig.UID));
	}

	[Fact]
	public void BgmVolumeZeroSilencesThePlayingMusicAndRaisingItBringsItBack() {
		GameRun.Office();
		AppData.GetInstance().frmGame_.SoundPlay(0, 0);
		Open(9, 1);
		while (GameForm.SoundVolume[0] > 0) GameRun.Press(KeyCode.LeftArrow);
		AudioSource bgm = Assert.Single(Host.Sounds);
		Assert.True(bgm.mute);

		GameRun.Press(KeyCode.RightArrow);
		Assert.Same(bgm, Assert.Single(Host.Sounds));
		Assert.False(bgm.mute);
		Assert.Equal(51 / 255f, bgm.volume);
	}

	[Fact]
	public void DotDisplaySettingSurvivesARestart() {
		string data = GameRun.NewDataFolder();
		GameRun.Office(data);
		Assert.Equal(new[] { FilterMode.Point }, Host.ImageFilters);
		Open(9, 3);
		GameRun.Press(KeyCode.RightArrow);
		Assert.Equal(new[] { FilterMode.Bilinear }, Host.ImageFilters);

		GameRun.BootToTitle(data);
		Assert.Equal(new[] { FilterMode.Bilinear }, Host.ImageFilters);
	}
}
