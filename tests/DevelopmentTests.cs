using System.Linq;
using UnityEngine;
using Xunit;
using form;

// Development in the office: the staff's work on a game, its phases and end, recruitment and contracts.
public class DevelopmentTests {
	// a new company's office, with dice that bring no chance event
	static void Office() {
		GameRun.Office();
		GameForm.rnd_ = new NoLuck();
	}

	// a game as the plan sheet starts it (SubForm.Keys.cs, screen 51)
	static void StartGame() {
		GameForm.KikakuSeries = -1;
		GameForm.KikakuMode = 0;
		GameForm.KikakuSigotoMax = 2500;
		GameForm.KikakuSigotoNow = 1;
		GameForm.KikakuEventTime[9] = -1;
	}

	// a phase's conversation read, its staff chosen, its meeting held, back in the office
	static void Phase() {
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 19));
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 43));
		Assert.True(GameRun.RunUntil(() => GameForm.FormUnload == 1, 3000));
		GameRun.Press(KeyCode.Return);
		Assert.Equal(0, GameForm.ModeForm);
		GameForm.TimeHour = 0;
	}

	[Fact]
	public void PlannedGameGoesThroughItsPhasesToReleaseAndTheHistory() {
		Office();
		StartGame();
		GameRun.Run(100);
		int p = GameForm.KikakuSigotoNow * 100 / GameForm.KikakuSigotoMax;
		Assert.InRange(p, 1, 29);
		Assert.True(GameRun.Shows(p + "%"));
		Assert.Equal(0, GameForm.InfoMode[1]);

		// graphics at 30 %, sound at 60 %
		GameForm.KikakuSigotoNow = 749;
		Assert.True(GameRun.RunUntil(() => GameForm.KaiwaNextAction == 21));
		Assert.Equal(1, GameForm.InfoLock);
		Phase();
		GameForm.KikakuSigotoNow = 1499;
		Assert.True(GameRun.RunUntil(() => GameForm.KaiwaNextAction == 22));
		Phase();

		// the end of the work: complete, titled, released
		GameForm.KikakuSigotoNow = 2499;
		Assert.True(GameRun.RunUntil(() => GameForm.ModeForm == 14));
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 17));
		Assert.Equal(2, GameForm.KikakuMode);
		GameRun.Press(KeyCode.LeftArrow);
		GameRun.Press(KeyCode.Return);
		Host.TypeText("Hit\n");
		GameRun.Run(5);
		string title = GameForm.GameTitle[GameForm.GameIndex];
		Assert.EndsWith("Hit", title);
		GameRun.Press(KeyCode.RightArrow);
		GameRun.Press(KeyCode.Return);
		Assert.Equal(22, GameForm.ModeForm);
		Assert.True(GameRun.RunUntil(() => GameForm.FormUnload == 1, 3000));
		Assert.True(GameRun.PressUntil(() => GameRun.Top() is GameForm));
		Assert.Equal(1, GameForm.GameMax);
		Assert.Equal(0, GameForm.KikakuSigotoNow);

		// on sale in the bar; selecting it opens the game history
		GameRun.Press(KeyCode.DownArrow);
		Assert.Equal(1, GameForm.InfoMode[GameForm.InfoIndex]);
		GameRun.Press(KeyCode.Return);
		GameRun.Run(2);
		Assert.Equal(23, GameForm.ModeForm);
		Assert.True(GameRun.Shows(title));
	}

	[Fact]
	public void WorkComesFromStaffAtTheirDesksWithStaminaIntoTheirBestParameter() {
		Office();
		StartGame();
		// only employee 1 (best at parameter 1) has stamina
		for (int h = 0; h < GameForm.HumanMax; h++) {
			if (GameForm.HumanSyain[h] != 1) GameForm.HumanTairyoku[h] = 0;
		}
		int stamina = GameForm.HumanTairyoku[GameForm.SyainHuman[1]];
		GameRun.Run(100);

		Assert.True(GameForm.KikakuSigotoNow > 1);
		Assert.True(GameForm.KikakuPara[1] > 0);
		Assert.Equal(0, GameForm.KikakuPara[0] + GameForm.KikakuPara[2] + GameForm.KikakuPara[3]);
		Assert.True(GameForm.HumanTairyoku[GameForm.SyainHuman[1]] < stamina);

		// out of stamina: once the work under way has landed, nothing moves
		GameForm.HumanTairyoku[GameForm.SyainHuman[1]] = 0;
		GameForm.TimeHour = 0;
		GameRun.Run(30);
		int now = GameForm.KikakuSigotoNow;
		GameRun.Run(100);
		Assert.Equal(now, GameForm.KikakuSigotoNow);
	}

	[Fact]
	public void BugsAreRemovedBeforeTheGameIsComplete() {
		Office();
		StartGame();
		GameForm.KikakuEventTime[0] = GameForm.KikakuEventTime[1] = 1;
		GameForm.KikakuPara[4] = 3;
		GameForm.KikakuSigotoNow = GameForm.KikakuSigotoMax;
		Assert.True(GameRun.RunUntil(() => GameForm.ModeForm == 14));
		Assert.Equal(1, GameForm.KikakuMode);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 0));

		// the staff debug; at no bug the game is complete
		GameForm.TimeHour = 0;
		Assert.True(GameRun.RunUntil(() => GameForm.ModeForm == 14));
		Assert.Equal(0, GameForm.KikakuPara[4]);
		Assert.Equal(2, GameForm.KikakuMode);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 17));
	}

	[Fact]
	public void StaffShowInTheStatusAndAnAdBringsSomeoneToHire() {
		Office();
		GameRun.Press(KeyCode.F2);
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.Return);
		Assert.Equal(5, GameForm.ModeForm);
		// profile
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.Return);
		Assert.Equal(19, GameForm.ModeForm);
		Assert.True(GameRun.Shows(GameForm.SyainName[GameForm.ZisyaSyain[1]]));
		GameRun.Press(KeyCode.F2);

		// an ad (the menu keeps its place): its applicants come after its weeks
		GameRun.Press(KeyCode.F2);
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 0));
		Assert.Equal(GameForm.BosyuDay[0], GameForm.BosyuKetteiDay);
		for (int w = 0; w < GameForm.BosyuDay[0]; w++) {
			Assert.Equal(0, GameForm.ModeForm);
			GameForm.TimeHour = GameForm.TimeDayWidth - 1;
			GameRun.Run(1);
		}
		Assert.Equal(14, GameForm.ModeForm);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 19));
		int pick = GameForm.KoyoList[0];
		Assert.True(GameRun.Shows(GameForm.SyainName[pick]));

		// the office is full: one of the staff makes room, then the applicant joins
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 19));
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.LeftArrow);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 0));
		Assert.Contains(pick, GameForm.ZisyaSyain);
		Assert.Equal(2, GameForm.SyainEnabled[pick]);
	}

	[Fact]
	public void ContractOfferIsTakenRunsInTheBarAndIsDelivered() {
		GameRun.Office();
		// weeks go by until two offers come from the contract master data; the second is taken
		int[] open = { };
		for (int w = 0; w < 100 && open.Length < 2; w++) {
			GameForm.EventCall[3] = 0;
			GameRun.Week();
			open = Enumerable.Range(0, GameForm.ZyuchuEnabled.Length).Where(i => GameForm.ZyuchuEnabled[i] == 1).ToArray();
		}
		Assert.True(open.Length >= 2);
		int j = open[1];
		int a = GameForm.ZyuchuAnken[j];
		Assert.True(GameForm.AnkenOffice[a] <= GameForm.KaishaOffice);
		Assert.Equal(GameForm.AnkenHousyu[a], GameForm.ZyuchuHousyu[j]);
		Assert.Equal(GameForm.AnkenSimekiri[a], GameForm.ZyuchuSimekiri[j]);
		Assert.Equal(GameForm.AnkenPara[a], GameForm.ZyuchuPara[j].Take(4));

		// planning -> contracts lists it; taken, it runs in the bar
		GameForm.rnd_ = new NoLuck();
		GameForm.ZyuchuPara[j] = new[] { 5, 0, 0, 0, 0 };
		GameForm.TimeHour = 0;
		GameRun.Press(KeyCode.F2);
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.Return);
		Assert.Equal(28, GameForm.ModeForm);
		Assert.True(GameRun.Shows(GameForm.AnkenName[a]));
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.RightArrow);
		Assert.True(GameRun.Shows(GameForm.AnkenName[a]));
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 0));
		Assert.Equal(5, GameForm.KikakuMode);
		Assert.Equal(2, GameForm.ZyuchuEnabled[j]);
		Assert.Equal(0, GameForm.InfoMode[1]);

		// the staff's work reaches what it asks: delivered and paid
		int shikin = GameForm.Shikin;
		Assert.True(GameRun.RunUntil(() => GameForm.ModeForm == 14));
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 52));
		GameRun.Press(KeyCode.Return);
		Assert.Equal(shikin + GameForm.ZyuchuHousyu[j], GameForm.Shikin);
		Assert.Equal(0, GameForm.ZyuchuEnabled[j]);
		Assert.Equal(0, GameForm.KikakuSigotoNow);
	}

	[Fact]
	public void MissedDeadlineCancelsTheContractAndCostsPopularity() {
		Office();
		GameForm.ZyuchuEnabled[0] = 2;
		GameForm.ZyuchuPara[0] = new[] { 999, 0, 0, 0, 0 };
		GameForm.ZyuchuSimekiri[0] = 1;
		GameForm.KikakuZyuchu = 0;
		GameForm.KikakuMode = 5;
		GameForm.KikakuSigotoNow = 1;
		GameForm.KaishaNinki = 20;

		GameForm.TimeHour = GameForm.TimeDayWidth - 1;
		Assert.True(GameRun.RunUntil(() => GameForm.KaiwaNextAction == 9));
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 0));
		Assert.Equal(0, GameForm.KikakuMode);
		Assert.Equal(0, GameForm.KikakuSigotoNow);
		Assert.Equal(0, GameForm.ZyuchuEnabled[0]);
		Assert.Equal(8, GameForm.KaishaNinki);
	}
}
