// The loading screen, the tutorial, character creation, death and a new start, saving and resuming.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void NewPlayerChoosesALanguageAndGoesToTheTutorial() {
		player.Open("Loading");
		// With no SCREEN_RESOLUTION set, the loading screen reports 1080x1920.
		Assert.Equal("1080x1920", Text("LoadingScript.res"));
		Assert.StartsWith("HELP:", Text("hint"));
		Play("LoadingScript.rus");
		// The chosen language goes both into arg.lang and into the saved hero, and a player
		// without a "start" key goes to the tutorial.
		Assert.Equal(("rus", "rus"), (arg.lang, arg.i.langSave));
		Assert.Equal("StartScene", player.scene);
	}

	[Fact]
	public void ReturningPlayerGoesToMainWithTheHintInTheSavedLanguage() {
		// A "start" key marks a returning player, and the hint follows the language in the saved
		// hero before any button is pressed.
		PlayerPrefs.SetString("start", "Уже играл");
		PlayerPrefs.SetString("iSave", JsonUtility.ToJson(new arg.hero { langSave = "rus", hp = 50 }));
		player.Open("Loading");
		Assert.StartsWith("ПОМОЩЬ:", Text("hint"));
		Play("LoadingScript.eng");
		Assert.Equal("eng", arg.lang);
		Assert.Equal("Main", player.scene);
	}

	[Fact]
	public void TutorialShowsEachPageThenLoadsCharacterCreation() {
		player.Open("StartScene");
		Play("helperController.dalee");
		// Each press shows only the next page; the third press loads character creation.
		Assert.Equal(new[] { false, true, false, false }, Enumerable.Range(0, 4).Select(i => Shown($"helperController.obj[{i}]")));
		Play("helperController.dalee");
		Assert.True(Shown("helperController.obj[2]"));
		Assert.Equal("StartScene", player.scene);
		Play("helperController.dalee");
		Assert.Equal("MainScene", player.scene);
	}

	[Fact]
	public void CharacterCreationMovesEightPointsAndStartsTheGame() {
		player.Open("MainScene");
		for (int n = 0; n < 9; n++) Play("starter.plusS");
		Play("starter.minusA", "starter.minusS");
		// After nine strength presses and one decrease each of agility and strength, strength is
		// 8, agility 1 and one point is left.
		Assert.Equal((8, 1, 1), (arg.i.s, arg.i.a, arg.i.all));
		Assert.Equal(("Strength", "Points: 1"), (Text("starter.nam"), Text("starter.all")));
		Play("starter.StartGame");
		Assert.Equal("Pocketer", arg.i.name);
		Assert.Equal((180f, 180f, 100, 100), (arg.i.hp, arg.i.maxhp, arg.i.hung, arg.i.thirst));
		// Starting the game writes the "start" key, so the next launch counts as a returning
		// player.
		Assert.Equal("Уже играл", PlayerPrefs.GetString("start"));
		Assert.Equal("Main", player.scene);
	}

	[Fact]
	public void TypedNameIsKeptAndStatsAreDescribedInRussian() {
		arg.lang = "rus";
		player.Open("MainScene");
		// The text after the space is typed into the name field, which StartGame then keeps as the
		// hero's name.
		Play("starter.plusC", "starter.nameT Anna");
		// One charisma point leaves seven, shown in Russian.
		Assert.Equal(("Харизма", "Очков осталось: 7"), (Text("starter.nam"), Text("starter.all")));
		Play("starter.StartGame");
		Assert.Equal("Anna", arg.i.name);
	}

	[Fact]
	public void DeathClearsTheJournalResetsTheHeroAndRestarts() {
		OpenMain();
		arg.i.hp = 1;
		arg.i.loc = 6;
		arg.myGun.name = "АК-77";
		// At 1 HP in location 6, exploring kills the hero.
		Play("research.researchWasteland");
		Assert.All(Enumerable.Range(0, 5), i => Assert.Equal("", Text($"research.t{i}")));
		Assert.True(Shown("die.diePanel"));
		Assert.False(Shown("hero"));
		Assert.Equal(("Pocketer", 0f, "Помповый дробовик"), (arg.i.name, arg.i.hp, arg.myGun.name));
		Assert.False(PlayerPrefs.HasKey("iSave"));
		// Death deletes the saved hero and stores -2 as the rating timer.
		Assert.Equal(-2f, PlayerPrefs.GetFloat("timerRate"));
		Play("die.restart");
		Assert.Equal("StartScene", player.scene);
	}

	[Fact]
	public void ASaveThatIsAlreadyDeadRestartsAtOnce() {
		// A "start" key with no saved hero loads as dead, so the death panel opens and one second
		// of waiting restarts at the tutorial.
		PlayerPrefs.SetString("start", "Уже играл");
		player.Open("Loading");
		Play("LoadingScript.eng");
		Assert.True(Shown("die.diePanel"));
		Play("wait 1");
		Assert.Equal("StartScene", player.scene);
	}

	[Fact]
	public void QuittingAndStartingAgainKeepsTheHeroAndTheOlderJournalLines() {
		// Both runs share one fresh prefs file in the temp folder, so the second run sees only
		// what the first one saved.
		var prefs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		var first = Run(prefs, "LoadingScript.eng", "helperController.dalee", "helperController.dalee", "helperController.dalee",
			"starter.nameT Anna", "starter.StartGame", "research.researchWasteland", "wait 60", "research.researchWasteland", "quit");
		var second = Run(prefs, "LoadingScript.eng");
		Assert.Contains("textUpdater.tUP[8]: shown, text \"Anna\"", second);
		Assert.Contains("textUpdater.tPP[10]: shown, text \"Days lived: 3\"", second);
		foreach (var line in new[] { "research.t1", "research.t2" }) {
			// Takes the value from the first run's last logged line for this slot, skipping the
			// name and the seven characters of " text: ".
			var kept = first.Split('\n').Last(l => l.StartsWith(line + " text: ")).Substring(line.Length + 7);
			Assert.Contains(line + ": shown, text " + kept, second);
		}
	}

	[Fact]
	public void ResumingRestoresTheGearAndTheRatingTimer() {
		OpenMain();
		arg.i.cups = 1400;
		arg.timerRate = 7;
		PlayerPrefs.SetString("start", "Уже играл");
		Play("shopGun.buy0", "research.researchWasteland", "wait 5");
		player.Quit();
		// Clears static state so the new Player gets the gear and timer only from the saved prefs.
		ResetStatics();
		var again = new Player();
		again.Open("Loading");
		again.Do("LoadingScript.eng");
		Assert.Equal(("АК-77", 110f), (arg.myGun.name, arg.i.maxhp));
		// The timer was 7 before five seconds of waiting, and after resuming it must be between
		// 6.8 and 7.
		Assert.InRange(arg.timerRate, 6.8f, 7f);
	}

	[Fact]
	public void TallScreensMatchWidth() {
		OpenMain();
		// The default 1080x1920 screen matches height (1), while the taller screens below match
		// width (0).
		Assert.Equal(1f, player.Find("Canvas").GetComponent<CanvasScaler>().matchWidthOrHeight);
		try {
			foreach (var screen in new[] { "1440x2960", "1080x2160" }) {
				Environment.SetEnvironmentVariable("SCREEN_RESOLUTION", screen);
				player.Open("Main");
				Assert.Equal(0f, player.Find("Canvas").GetComponent<CanvasScaler>().matchWidthOrHeight);
			}
		} finally {
			// Clearing the variable lets later tests start with the default resolution.
			Environment.SetEnvironmentVariable("SCREEN_RESOLUTION", null);
		}
	}

	// The game as its own program, the lines typed into it.
	static string Run(string prefs, params string[] lines) {
		// Runs the game as a separate dotnet process; the UTF-8 encoding without a byte-order mark
		// keeps stray bytes off the first typed line.
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll")) {
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
			StandardInputEncoding = new UTF8Encoding(false), StandardOutputEncoding = Encoding.UTF8,
		};
		// The prefs file is passed through the environment, so two runs given the same path share
		// saved state.
		start.Environment["PLAYERPREFS_FILE"] = prefs;
		using var process = Process.Start(start);
		process.StandardInput.Write(string.Join("\n", lines) + "\n");
		// Closing standard input gives the game end of input after the last line, so the run can
		// finish.
		process.StandardInput.Close();
		// Standard error is read asynchronously while standard output is read to the end, so
		// neither pipe fills up and stalls the process.
		var errors = process.StandardError.ReadToEndAsync();
		var text = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.Equal(0, process.ExitCode);
		// A nonzero exit code or any text on standard error fails the test.
		Assert.Equal("", errors.Result);
		return text;
	}
}
