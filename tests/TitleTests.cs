using UnityEngine;
using Xunit;
using bririlin.unity.panel;
using form;
using main;
using surface;

// The title: new company, continue, the game-pad mode, and the office the player reaches.
public class TitleTests {
	internal static void BootToTitle(string data) {
		GameRun.Boot(data);
		Assert.True(GameRun.RunUntil(() => GameRun.Top() is TitleForm));
	}

	// from the title: "new game" and the company name typed into the panel, up to the welcome
	internal static void NewCompany(string name) {
		GameForm.StatusY = 0;
		GameRun.Press(KeyCode.Return);
		Assert.NotNull(FepPanel.Current);
		Host.TypeText(name + "\n");
		string welcome = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1329], name);
		Assert.True(GameRun.RunUntil(() => GameRun.Shows(welcome)));
	}

	// the welcome read to the end: the office
	internal static void ToOffice() {
		for (int i = 0; i < 10 && !(GameRun.Top() is GameForm); i++) GameRun.Press(KeyCode.Return);
		Assert.IsType<GameForm>(GameRun.Top());
	}

	[Fact]
	public void NewCompanyShowsItsNameDateAndMoneyInTheOffice() {
		BootToTitle(GameRun.NewDataFolder());
		NewCompany("Acme");

		Assert.Equal("Acme", GameForm.KaishaName);
		Assert.Same(AppData.GetInstance().frmGame_, bririlin.unity.ui.FormManager.GetInstance().GetForm(0));
		Assert.True(GameRun.Shows(MyFormBase.YEN("万円", GameForm.Shikin)));
		Assert.True(GameRun.Shows(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1053], "1\t4\t1")));
	}

	[Fact]
	public void UpAndDownMoveTheInfoBarSelection() {
		BootToTitle(GameRun.NewDataFolder());
		NewCompany("Acme");
		ToOffice();
		GameForm.KikakuMode = 1;	// a game under way: its entry joins the bar
		GameRun.Run(2);
		Assert.Equal(2, GameForm.InfoMax);

		GameRun.Press(KeyCode.DownArrow);
		Assert.Equal(1, GameForm.InfoIndex);
		GameRun.Press(KeyCode.DownArrow);
		Assert.Equal(1, GameForm.InfoIndex);
		GameRun.Press(KeyCode.UpArrow);
		Assert.Equal(0, GameForm.InfoIndex);
	}

	[Fact]
	public void SavedCompanyContinuesAfterARestart() {
		string data = GameRun.NewDataFolder();
		BootToTitle(data);
		NewCompany("Acme");
		ToOffice();
		GameRun.Run(60);
		int day = GameForm.TimeDay;
		int hour = GameForm.TimeHour;
		GameRun.Press(KeyCode.F1);
		GameForm.TimeDay += 7;

		BootToTitle(data);
		Assert.Null(GameForm.KaishaName);
		Assert.Equal(1, GameForm.StatusY);
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.Return);	// the load slot: the manual save
		Assert.True(GameRun.RunUntil(() => GameRun.Top() is GameForm));

		Assert.Equal("Acme", GameForm.KaishaName);
		Assert.Equal(day, GameForm.TimeDay);
		Assert.InRange(GameForm.TimeHour, hour, hour + 20);
	}

	[Fact]
	public void PadModeToggledOnTheTitleSurvivesARestart() {
		string data = GameRun.NewDataFolder();
		BootToTitle(data);
		GameRun.Press(KeyCode.F2);
		Assert.Equal(1, GamePad.GetInstance().GetMode());
		Assert.Equal(300, GameView.GetInstance().GetGameHeight());

		BootToTitle(data);
		Assert.Equal(1, GamePad.GetInstance().GetMode());
	}

	[Fact]
	public void CancelledNameEntryLeavesTheTitleUsable() {
		BootToTitle(GameRun.NewDataFolder());
		GameRun.Press(KeyCode.Return);
		Assert.NotNull(FepPanel.Current);
		Assert.Equal(1, GameForm.PanelMode);

		GameRun.Press(KeyCode.Escape);
		Assert.Null(FepPanel.Current);
		Assert.Equal(0, GameForm.PanelMode);
		Assert.IsType<TitleForm>(GameRun.Top());

		GameRun.Press(KeyCode.Return);
		Assert.NotNull(FepPanel.Current);
	}
}
