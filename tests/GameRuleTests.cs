using Xunit;
using form;
using main;

// Rules the screens rest on: the conversation layout and the money format.
public class GameRuleTests {
	[Fact]
	public void ConversationBreaksPagesAndLinesAndKeepsEverySlotFilled() {
		GameRun.Boot(GameRun.NewDataFolder());
		Assert.True(GameRun.RunUntil(() => GameRun.Top() is TitleForm));
		GameForm game = AppData.GetInstance().frmGame_;

		game.AddKaiwa("T1/T2", 0);
		Assert.Equal(new[] { "T1", "", "", "", "T2" }, new[] { GameForm.KaiwaLine[0], GameForm.KaiwaLine[1], GameForm.KaiwaLine[2], GameForm.KaiwaLine[3], GameForm.KaiwaLine[4] });
		Assert.Equal(5, GameForm.KaiwaMax);
		Assert.Equal(14, GameForm.ModeForm);
		Assert.Equal(-2, GameForm.KaiwaFaceG);

		// layout only: wrapped at width full-width characters, the screen stays
		GameForm.ModeForm = 32;
		game.AddKaiwa(new string('ア', 20), 0, 0, 14, 3);
		Assert.Equal(new string('ア', 14), GameForm.KaiwaLine[0]);
		Assert.Equal(new string('ア', 6), GameForm.KaiwaLine[1]);
		Assert.All(GameForm.KaiwaLine, l => Assert.NotNull(l));
		Assert.Equal(32, GameForm.ModeForm);
	}

	[Fact]
	public void MoneyIsWrittenInManAndOku() {
		Assert.Equal("5000万円", MyFormBase.YEN("万円", 5000));
		Assert.Equal("1億2345万円", MyFormBase.YEN("万円", 12345));
		Assert.Equal("2億円", MyFormBase.YEN("万円", 20000));
		Assert.Equal("12345万", MyFormBase.YEN("万", 12345, false));
	}
}
