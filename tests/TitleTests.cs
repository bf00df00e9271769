using UnityEngine;
using Xunit;
using bririlin.unity.panel;
using form;
using main;
using surface;

// The title: new company, continue, the game-pad mode, and the office the player reaches.
public class TitleTests {
	[Fact]
	public void NewCompanyShowsItsNameDateAndMoneyInTheOffice() {
		GameRun.BootToTitle(GameRun.NewDataFolder());
		GameRun.NewCompany("Acme");

		Assert.Equal("Acme", GameForm.KaishaName);
		Assert.Same(AppData.GetInstance().frmGame_, bririlin.unity.ui.FormManager.GetInstance().GetForm(0));
		Assert.True(GameRun.Shows(MyFormBase.YEN("万円", GameForm.Shikin)));
		Assert.True(GameRun.Shows(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1053], "1\t4\t1")));
	}

	[Fact]
	public void UpAndDownMoveTheInfoBarSelection() {
		GameRun.Office();
		GameForm.KikakuSigotoMax = 2500;
		GameForm.KikakuSigotoNow = 1;	// a game under way: its entry joins the bar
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
		GameRun.Office(data);
		GameRun.Run(60);
		int day = GameForm.TimeDay;
		int hour = GameForm.TimeHour;
		GameRun.Press(KeyCode.F1);
		GameForm.TimeDay += 7;

		GameRun.BootToTitle(data);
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
		GameRun.BootToTitle(data);
		GameRun.Press(KeyCode.F2);
		Assert.Equal(1, GamePad.GetInstance().GetMode());
		Assert.Equal(300, GameView.GetInstance().GetGameHeight());

		GameRun.BootToTitle(data);
		Assert.Equal(1, GamePad.GetInstance().GetMode());
	}

	[Fact]
	public void CancelledNameEntryLeavesTheTitleUsable() {
		GameRun.BootToTitle(GameRun.NewDataFolder());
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
