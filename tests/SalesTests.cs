using UnityEngine;
using Xunit;
using form;
using main;

// Sales after a release, the money periods and the charts.
public class SalesTests {
	// a new company that has released "Hit" (scores from these parameters) through the completed game's screen
	static void Released(int para) {
		GameRun.Office();
		GameForm.rnd_ = new NoLuck();
		GameForm.KikakuSeries = -1;
		GameForm.KikakuMode = 2;
		GameForm.KikakuSigotoMax = GameForm.KikakuSigotoNow = 2500;
		GameForm.GameIndex = 0;
		GameForm.GameTitle[0] = "Hit";
		for (int i = 0; i < 4; i++) GameForm.KikakuPara[i] = para;
		GameForm.StatusX = 1;
		GameForm.ModeForm = 17;
		GameRun.Run(2);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.RunUntil(() => GameForm.FormUnload == 1, 3000));
		Assert.True(GameRun.PressUntil(() => GameRun.Top() is GameForm));
	}

	[Fact]
	public void ReleasedGameSellsEachWeekInTheBarTheChartAndTheBestSellers() {
		Released(60);
		int shikin = GameForm.Shikin;
		GameForm.TimeHour = GameForm.TimeDayWidth - 1;
		GameRun.Run(1);
		// a chart entry: the weekly chart's conversation
		Assert.Equal(18, GameForm.KaiwaNextAction);
		Assert.True(GameRun.PressUntil(() => GameRun.Top() is GameForm));
		int week1 = GameForm.HanbaiWeekly[0][0];
		Assert.True(week1 > 0);
		Assert.Equal(week1, GameForm.GameSyukka[0]);
		Assert.Equal(shikin + week1 * 1200 / 10000, GameForm.Shikin);
		GameRun.Run(1);
		Assert.True(GameRun.Shows(MyFormBase.UNI("本", week1)));

		// the game's entry: its copies and last week's rank
		GameRun.Week();
		GameRun.Press(KeyCode.DownArrow);
		Assert.True(GameRun.Shows(MyFormBase.UNI("本", GameForm.GameSyukka[0])));
		Assert.True(GameRun.Shows(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1058], GameForm.HanbaiChart[0][1] + "")));
		GameRun.Press(KeyCode.UpArrow);

		// the company data: its best sellers
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.Return);
		Assert.Equal(20, GameForm.ModeForm);
		Assert.True(GameRun.Shows("Hit"));
		Assert.True(GameRun.Shows(GameForm.JG_hon(GameForm.GameSyukka[0])));
	}

	[Fact]
	public void SalesFadeEndAfterTheirWeeksAndBigSellersReachTheirMilestonesOnce() {
		Released(180);
		int weeks = 0;
		int first = 0;
		while (GameForm.HanbaiGame[0] == 0 && weeks < 100) {
			GameRun.Week();
			weeks++;
			if (weeks == 1) first = GameForm.HanbaiWeekly[0][0];
		}
		Assert.InRange(weeks, GameForm.TimeWeekHanbai, 99);
		Assert.True(GameForm.HanbaiWeekly[0][0] < first / 10);
		Assert.Equal(1, GameForm.GameEnabled[0]);
		Assert.Equal(-1, GameForm.GameHanbai[0]);
		// the chart: its best rank kept; every 10万, 25万 … copies announced once
		Assert.InRange(GameForm.GameTopChart[0], 1, 30);
		int reached = 0;
		for (int i = 0; i < 8; i++) {
			if (GameForm.HanbaiEvent[0][4 + i] == 1) reached++;
		}
		Assert.True(reached >= 1);
		Assert.True(GameForm.GameSyukka[0] >= new[] { 10, 25, 50, 100, 200, 500, 1000, 2000 }[reached - 1] * 10000);
	}

	[Fact]
	public void SalaryDayPaysTheStaffAndAprilRollsTheReportPeriods() {
		GameRun.Office();
		GameForm.rnd_ = new NoLuck();
		GameForm.HelpTalk[7] = 1;
		int pay = 0;
		for (int j = 1; j < GameForm.KaishaZisyaMax; j++) pay += GameForm.SyainKyuryo[GameForm.ZisyaSyain[j]];
		int shikin = GameForm.Shikin;
		GameForm.TimeDay = 15;
		GameForm.TimeHour = GameForm.TimeDayWidth - 1;
		GameRun.Run(1);
		Assert.Equal(24, GameForm.KaiwaNextAction);
		Assert.True(GameRun.PressUntil(() => GameRun.Top() is GameForm));
		Assert.Equal(shikin - pay, GameForm.Shikin);
		Assert.Equal(pay, GameForm.SyusiList[5][1][0]);

		// the last week of March: this year becomes last year in the report (April pays into the new one)
		GameForm.TimeDay = 48 + 11;
		GameForm.SyusiList[5][1][0] = 123;
		GameRun.Week();
		Assert.Equal(pay, GameForm.SyusiList[5][1][0]);
		Assert.Equal(123, GameForm.SyusiList[5][1][1]);
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.RightArrow);
		Assert.Equal(1, GameForm.FormY);
		Assert.True(GameRun.Shows(MyFormBase.YEN("万", 123, false)));
	}
}
