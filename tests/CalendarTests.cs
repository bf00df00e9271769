using System.Linq;
using UnityEngine;
using Xunit;
using bririlin.unity.util;
using form;

// The calendar: hardware announced and withdrawn, the yearly award, game fair and fan generations, the newspaper,
// the item seller and the ending; the game fair itself; the office's music.
public class CalendarTests {
	// a new company's office, with dice that bring no chance event
	static void Office() {
		GameRun.Office();
		GameForm.rnd_ = new NoLuck();
	}

	// the last hour of the week before day: the week's events are queued, the first one is on screen
	// (a month's first week may bring other events before these: Read goes through them)
	static void Week(int day) {
		GameForm.TimeDay = day - 1;
		GameForm.TimeHour = GameForm.TimeDayWidth - 1;
		GameRun.Run(1);
	}

	static bool Queued(int mode, int suzi) {
		return Enumerable.Range(0, GameForm.EventMode.Length).Any(i => GameForm.EventMode[i] == mode && GameForm.EventTemp[i] == suzi);
	}

	// Return until the office is back (a ceremony takes more presses than a conversation)
	static void BackToOffice() {
		for (int i = 0; i < 4 && !(GameRun.Top() is GameForm && GameForm.MainMode == 0 && GameForm.ModeForm == 0); i++) {
			GameRun.PressUntil(() => GameRun.Top() is GameForm && GameForm.MainMode == 0 && GameForm.ModeForm == 0);
		}
		Assert.True(GameRun.Top() is GameForm && GameForm.MainMode == 0 && GameForm.ModeForm == 0);
	}

	// Return until the conversation wanted is on screen
	static void Read(System.Func<bool> shown) {
		Assert.True(GameRun.PressUntil(shown));
	}

	static bool Bgm(int id) {
		return Host.Sounds.Any(a => a.clip.name == "bgm_" + id);
	}

	[Fact]
	public void OverTheYearsHardwareComesAndGoesTheAwardAndTheNewspaperAndTheSellerComeAndTheGameEnds() {
		Office();
		// a console announced on its day: its ceremony, then the office
		Week(GameForm.HardYoteiDay[3]);
		Assert.True(GameRun.PressUntil(() => GameForm.MainMode == 3));
		Assert.True(GameRun.Shows(StringUtil.Replace(GameForm.TextFile[1461], main.AppData.GetInstance().frmGame_.MakerName(GameForm.HardMaker[3]))));
		BackToOffice();
		Assert.Equal(2, GameForm.HardEnabled[3]);

		// the award at the year's end judges this year's game
		GameForm.GameEnabled[0] = 1;
		GameForm.GameTitle[0] = "Hit";
		GameForm.GameDay[0] = GameForm.HardYoteiDay[3];
		GameForm.GamePara[0] = new int[] { 120, 100, 50, 50, 0, 0, 0 };
		int shikin = GameForm.Shikin;
		Week(47);
		Assert.True(GameRun.PressUntil(() => GameForm.MainMode == 3));
		Assert.True(GameRun.Shows(StringUtil.Replace(GameForm.TextFile[1462], "1")));
		BackToOffice();
		Assert.Equal(3, System.Array.IndexOf(GameForm.DexZyusyoGame, 0));
		Assert.True(GameForm.Shikin > shikin);

		// the newspaper tells of it; the item seller comes after his weeks
		Week(52);
		Read(() => GameForm.ModeForm == 15);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.Shows(GameForm.TextFile[2224]));
		BackToOffice();
		GameForm.ItemRaikyakuRndGo = 23;
		Week(53);
		Assert.True(GameRun.Shows(GameForm.KaiwaHumanSetName[0]));
		GameRun.PressUntil(() => GameForm.ModeForm == 40);
		GameRun.Press(KeyCode.F2);
		BackToOffice();

		// an old console withdrawn, with its news
		Week(GameForm.HardEndDay[1]);
		Read(() => string.Concat(GameForm.KaiwaLine).StartsWith(StringUtil.Replace(GameForm.TextFile[2115], GameForm.HardName[1])));
		Assert.Equal(3, GameForm.HardEnabled[1]);
		BackToOffice();

		// the last week of the final year: the award, then the ending
		Week(GameForm.GameEndYear * 48 - 1);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 56));
	}

	[Fact]
	public void AtTheFairVisitorsComeTheCountRisesItEndsByItselfAndTheOfficeHasItsMusicBack() {
		Office();
		GameForm.TaisyoZyusyoMax[1] = 2;
		GameForm.TaisyoZyusyoMax[3] = 1;
		Week(32);
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 44));
		GameRun.Press(KeyCode.DownArrow);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.PressUntil(() => GameForm.MainMode == 4));
		// a new company's 740 fans give 42 and booth 1 gives 10; awards of the second kind add 10 each, of the fourth 15 each
		Assert.Equal(740, GameForm.KaishaFanMax);
		Assert.Equal(42 + 10 + 2 * 10 + 1 * 15, GameForm.GameDexTimeido);
		GameRun.Run(2);
		Assert.True(Bgm(5));

		Assert.True(GameRun.RunUntil(() => GameForm.GameDexHuman > 0));
		Assert.Contains(GameForm.HumanDexSpot.Take(GameForm.HumanDexMax), s => s >= 0);
		Assert.True(GameForm.DexSaikoTime > 0);
		Assert.Equal(GameForm.GameDexHuman, GameForm.GameDexSaiko);
		Assert.True(GameRun.Shows(StringUtil.Replace(GameForm.TextFile[1052], MyFormBase.UNI("", GameForm.GameDexHuman))));

		// no key ends it: the result, then the office with its music
		Assert.True(GameRun.RunUntil(() => GameForm.ModeForm == 14, 300));
		Assert.Equal(0, GameForm.GameDexEndTime);
		BackToOffice();
		GameRun.Run(2);
		Assert.True(Bgm(0));
		Assert.False(Bgm(5));
	}

	[Fact]
	public void TheOfficeHasItsMusicAfterANewCompanyAndAfterContinuing() {
		string data = GameRun.NewDataFolder();
		GameRun.Office(data);
		Assert.True(Bgm(0));
		Assert.False(Bgm(3));
		GameRun.Press(KeyCode.F1);

		GameRun.BootToTitle(data);
		GameRun.Press(KeyCode.Return);
		GameRun.Press(KeyCode.Return);
		Assert.True(GameRun.RunUntil(() => GameRun.Top() is GameForm));
		GameRun.Run(2);
		Assert.True(Bgm(0));
		Assert.False(Bgm(3));
	}

	[Fact]
	public void ConsolesAreAnnouncedOnTheirDayAndWithdrawnOnTheirEndDay() {
		Office();
		Week(GameForm.HardYoteiDay[4] - 1);
		Assert.Equal(0, GameForm.ModeForm);
		Assert.Equal(1, GameForm.HardEnabled[4]);
		Week(GameForm.HardYoteiDay[4]);
		Read(() => GameForm.KaiwaNextAction == 6);
		Assert.Equal(2, GameForm.HardEnabled[4]);
		BackToOffice();

		Week(GameForm.HardEndDay[4] - 1);
		Assert.Equal(2, GameForm.HardEnabled[4]);
		Week(GameForm.HardEndDay[4]);
		Assert.Equal(3, GameForm.HardEnabled[4]);
		Assert.Equal(14, GameForm.ModeForm);
	}

	[Fact]
	public void EachYearBringsTheNewGenerationTheFairAndTheAwardAndSomeYearsATalk() {
		Office();
		Week(48);
		Read(() => GameForm.KaiwaNextAction == 26);
		Assert.False(Queued(14, 2));
		BackToOffice();
		Week(48 * 3);
		Assert.True(Queued(14, 4));
		BackToOffice();
		Week(48 * 3 + 32);
		Read(() => GameForm.ModeForm == 14 && GameForm.KaiwaMoforiForm == 44);
		BackToOffice();
		Week(48 * 3 + 47);
		Assert.Equal(GameForm.TextFile[1830] + GameForm.TextFile[1831], GameForm.KaiwaLine[0]);
		Assert.False(Queued(30, 0));
	}

	[Fact]
	public void TheEndingComesOnlyInTheLastWeekOfTheFinalYearAfterTheAward() {
		Office();
		Week((GameForm.GameEndYear - 1) * 48 - 1);
		Assert.False(Queued(30, 0));
		BackToOffice();
		Week(GameForm.GameEndYear * 48 - 1);
		Assert.Equal(GameForm.TextFile[1830] + GameForm.TextFile[1831], GameForm.KaiwaLine[0]);
		Assert.True(Queued(30, 0));
		Assert.True(GameRun.PressUntil(() => GameForm.ModeForm == 56));
		GameRun.Press(KeyCode.Return);
		BackToOffice();
		Week(GameForm.GameEndYear * 48 + 47);
		Assert.False(Queued(30, 0));
	}

	[Fact]
	public void GenresLevelUpWithUseOpenWithStaffLevelsAndPopularityDrifts() {
		Office();
		// level 1 with the directions of level 1 filled: level 2 (genre and content)
		GameForm.ZyanruLevel[2] = 10;
		GameForm.ZyanruHaveHoukou[2] = GameForm.ZyanruHoukouLevel[1];
		GameForm.NaiyoLevel[5] = 10;
		GameForm.NaiyoHaveHoukou[5] = GameForm.NaiyoHoukouLevel[1] - 1;
		// an employee at genre 9's job level
		int s = GameForm.ZisyaSyain[1];
		GameForm.SyainJobLevel[s][GameForm.ZyanruJobPoint[9]] = GameForm.ZyanruJobLevel[9];
		int ninki = GameForm.ZyanruNinkiNow[0];
		Week(16);
		Assert.Equal(20, GameForm.ZyanruLevel[2]);
		Assert.Equal(10, GameForm.NaiyoLevel[5]);
		Assert.Equal(2, GameForm.ZyanruEnabled[9]);
		Assert.Equal(1, GameForm.ZyanruEnabled[10]);
		Read(() => GameForm.KaiwaLine[0].StartsWith(StringUtil.Replace(GameForm.TextFile[2121], GameForm.ZyanruName[2] + "\t2")));
		Assert.True(Queued(23, 0));
		// with these dice popularity climbs 2 a month, up to 10 over its base
		Assert.Equal(ninki + 2, GameForm.ZyanruNinkiNow[0]);
		for (int m = 0; m < 6; m++) {
			BackToOffice();
			Week(20 + m * 4);
		}
		Assert.Equal(GameForm.ZyanruNinkiMoto[0] + 10, GameForm.ZyanruNinkiNow[0]);
	}
}
